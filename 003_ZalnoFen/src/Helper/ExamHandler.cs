/*
 * Gets an ICF product's exams ready for offline use. SetExamHandler loads the product's saved CMI
 * data from the local database. ParseCmiData then reads the reader config and the manifest to list
 * every PreTest and PostTest spine element, along with any exam id already recorded for it.
 * DownloadExam walks that list one element per call: elements with a known id go through the
 * resume request, and the rest go through a dynamic test-instance request built by
 * SetDynamicInstance. Each successful callback stores the response and calls DownloadExam again,
 * so requests run strictly in sequence and share examIndex and _pretestExamId. After the last
 * element, ids created in the run are merged into the CMI JSON, an LMS commit model is built, and
 * the IExamdownloader is told whether the download finished; products without CMI data or not in
 * icf format are reported as downloaded at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Exam;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Manifest;
using ZalnoFen.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using ZalnoFen.offline;

namespace ZalnoFen.Helper
{
    /// <summary>
    /// Holds the state of one download run, and the asynchronous callbacks read and update these
    /// fields. examIndex and the lists are not reset between runs, so each SetExamHandler run works
    /// on the state left by the previous one.
    /// </summary>
    public class ExamHandler
    {

        private TestInstanceViewModel _testInstanceViewModel;
        private TestInstanceCommand _testInstanceCommand;
        private List<int> _resumelistindex =new List<int>();
        private List<CmiExam> _cmiExamslistFromdynamic = new List<CmiExam>();
        /// <summary>
        /// Position in spinelistofexam of the exam being fetched. It starts at -1 because
        /// DownloadExam increments before reading, so the first call handles element 0. The
        /// callbacks use it to find the spine element their response belongs to.
        /// </summary>
        private int examIndex = -1;
        private ResumeExamViewmodel _resumeExamViewmodel;
        private ResumeExamCommand _resumeExamCommand;
        private Manifest _manifest;
        private int _productid;
        private string _cmiData;
        private string _manifestpath;
        JsonSerializerSettings _settings;
        /// <summary>
        /// Number of exam elements found in the spine, set at the end of ParseCmiData.
        /// </summary>
        int _toalexaminSpine = 0;
        /// <summary>
        /// Last attempt number from the product's relevant assignment. CommitExamInstance appends
        /// it to the product id to form the attempt id.
        /// </summary>
        int _lastattempt = 0;
        private List<Exam> _examlist;
        private List<string> _dynamicresponce;
        /// <summary>
        /// The readerConfig object of the CMI JSON. ParseCmiData may add a cmiData entry to it, and
        /// ModifyCmiData and UpdateConfigData edit it in place.
        /// </summary>
        JObject _parsedResData;
        List<SpineElement> _spinelistfordynamiccall;
        List<SpineElement> _spinelistfordynamiccallIfparentexist;
        List<ExamlistItems> _listforallexam;
        bool _fromdownload;
        IExamdownloader _examdownloader;
        /// <summary>
        /// Exams already recorded in the saved CMI data for the current TOC entry. GetExamID
        /// searches it by page id.
        /// </summary>
        List<ExamsItem> examsItemlist = null;
        /// <summary>
        /// Exam spine elements, in the order DownloadExam fetches them.
        /// </summary>
        List<SpineElement> spinelistofexam;
        /// <summary>
        /// Id from the most recent successful resume or dynamic response, whatever the exam type.
        /// AddExamDBIteam, CreateExamListForCmiData and the PostTest copy session all read it.
        /// </summary>
        int _pretestExamId = 0;
        /// <summary>
        /// Set once any dynamic request succeeds. It decides whether DownloadExam finishes through
        /// ModifyCmiData.
        /// </summary>
        bool isModifyCMI = false;
        string courseTitle = "";
        /// <summary>
        /// Typed view of the whole CMI JSON. UpdateCMIDataWithNewExamID appends to it and saves it
        /// back to the database.
        /// </summary>
        com.dorvanor.reader.models.LauncherData launcherData;

        /// <summary>
        /// The parse-and-download chain starts only when CMI data exists and the product format is
        /// exactly "icf". In both other cases the exam is reported as downloaded straight away,
        /// with no requests made.
        /// </summary>
        public void SetExamHandler(int productid, string manifestpath, bool _fromdownload, IExamdownloader examdownloader)
        {
            _examdownloader = examdownloader;
            this._fromdownload = _fromdownload;
            this._productid = productid;
            Product product = DBService.GetDB().GetProduct(this._productid);
            this._cmiData = DBService.GetDB().GetCMIData(this._productid);
            bool isICF = product.Format == "icf" ? true : false;


            if (_cmiData != null)
            {
                if (isICF)
                {
                    Assignment assignment = AssignmentHelper.GetRelevantAssignment(product);
                    _lastattempt = assignment.LastAttempt;
                    _spinelistfordynamiccall = new List<SpineElement>();
                    _spinelistfordynamiccallIfparentexist = new List<SpineElement>();
                    _examlist = new List<Exam>();
                    _manifestpath = manifestpath;
                    _listforallexam = new List<ExamlistItems>();
                    ParseCmiData(this._cmiData);
                    _dynamicresponce = new List<string>();
                    // Starts the sequential fetch. The outcome reaches _examdownloader through the
                    // callbacks, not through a return value.
                    DownloadExam();
                }
                else
                {
                    _examdownloader.CheckExamDownloaded(true, _productid);
                }

            }
            else
            {
                _examdownloader.CheckExamDownloaded(true, _productid);
            }

            _settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };




        }

        /// <summary>
        /// Must run before DownloadExam, since it fills launcherData, _parsedResData, _manifest and
        /// spinelistofexam. examsItemlist is filled before the spine walk so that GetExamID has
        /// data to search.
        /// </summary>
        private void ParseCmiData(string cmidata)
        {
            int index = 0;

            // Keeps a live JObject for readerConfig, so later edits in ModifyCmiData act on this
            // tree.
            _parsedResData = (JObject)JObject.Parse(cmidata)["readerConfig"];

            JsonSerializerSettings _settingsLocal = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            launcherData = JsonConvert.DeserializeObject<com.dorvanor.reader.models.LauncherData>(cmidata, _settingsLocal);

           
            JObject cmidatajobj = JObject.Parse(cmidata);
             string tempcmiData = "";

            // Saved progress is keyed by currentTocId under "cmiData". When that key is absent,
            // the "icfcmidata" block is used instead, and stands under cmiData for the readers of it below.
            if(cmidatajobj["readerConfig"]["cmiData"] !=null)
            {

                  tempcmiData =JsonConvert.SerializeObject(cmidatajobj["readerConfig"]["cmiData"][launcherData.ReaderConfig.CurrentTocId.ToString()] );

            }
            else
            {
                    tempcmiData =JsonConvert.SerializeObject(cmidatajobj["readerConfig"]["icfcmidata"] );
                    _parsedResData["cmiData"] = new JObject { [launcherData.ReaderConfig.CurrentTocId.ToString()] = _parsedResData["icfcmidata"] };

            }
          

            // The chosen block, either the per-TOC entry or icfcmidata, becomes the typed cmiData
            // that UpdateCMIDataWithNewExamID later appends exams to.
            launcherData.ReaderConfig.cmiData = JsonConvert.DeserializeObject<com.dorvanor.reader.models.CmiData>(tempcmiData, _settingsLocal);



            ParseManifest(); //parse manifest from local path

            // Walks the manifest spine: index counts top-level elements, and pageid counts
            // children within each one.
            List<SpineElement> _mainspinelist = _manifest.SpineData;
            courseTitle = _manifest.Title;
            spinelistofexam = new List<SpineElement>();
            examsItemlist = GetExamlistFromCmiData();
              int pageid = 0;

            foreach (var item in _mainspinelist)
            {
                // pageid restarts at 0 for each top-level element and counts every child, exam or
                // not, so a child's number is its position among its siblings.
                pageid = 0;
                if (item.Children != null && item.Children.Count > 0)
                {
                    //for child level exam item

                    foreach (var child in item.Children)
                    {
                        if (String.Equals(child.Type, "PreTest", StringComparison.OrdinalIgnoreCase) || String.Equals(child.Type, "PostTest", StringComparison.OrdinalIgnoreCase))
                        {
                            // Example: the second child (pageid 1) of the third top-level element
                            // (index 2) gets Index "2/1". This string is the page id matched
                            // against saved exams and stored with responses.
                            child.Index = index.ToString() + "/" + pageid.ToString();
                       
                            child.ExamID = GetExamID(child.Index); //will return -1 if not exist
                            spinelistofexam.Add(child);
                        }
                        pageid++;
                    }
                }

                //for first level exam item
                if (String.Equals(item.Type, "PreTest", StringComparison.OrdinalIgnoreCase) || String.Equals(item.Type, "PostTest", StringComparison.OrdinalIgnoreCase))
                {
                    
                    // A top-level exam's Index is just its position, e.g. "2". Its exam children,
                    // handled above, are listed before it.
                    item.Index = index.ToString();
                    
                    item.ExamID = GetExamID(item.Index); //will return -1 if not exist
                    spinelistofexam.Add(item);

                }

                // index advances for every top-level element, exam or not.
                index++;

            }

            _toalexaminSpine = spinelistofexam.Count;

        }

        /// <summary>
        /// Fetches one exam per call and is re-entered from the success callbacks, so exams are
        /// requested one after another in spinelistofexam order. A failed request ends the chain in
        /// its callback, and this method is not called again.
        /// </summary>
        private void DownloadExam()
        {
            examIndex++;
            if (examIndex < spinelistofexam.Count)
            {
                SpineElement item = spinelistofexam[examIndex];
                // call resume api for exam id not -1
                if (item.ExamID != -1)
                {
                    // An exam id already exists in the CMI data, so the saved instance is resumed
                    // instead of creating a new one.
                    ResumeApiCall(item.ExamID, item.Index);
                }
                // call dynamic api for exam id -1
                else
                {
                    FetchDynamicApiCall(item);
                }

            }
            else
            {
                // All exams are done, so the attempt is assembled from the Exam records added by
                // successful dynamic responses.
                CommitExamInstance(_examlist);
                if (isModifyCMI)
                {
                    // ModifyCmiData reports completion itself. The else branch is the other place
                    // this path reports it.
                    ModifyCmiData();
                }
                else
                {
                    _examdownloader.CheckExamDownloaded(true, _productid);
                }

            }
        }

        /// <summary>
        /// Linear search of examsItemlist. The first entry whose PageID equals the Index string
        /// wins, and -1 means no match, as happens for every element when GetExamlistFromCmiData
        /// returned an empty list.
        /// </summary>
        private int GetExamID(string index)
        {
            int examid = -1;
            foreach (var item in examsItemlist)
            {
                if (item.PageID == index)
                {
                    examid = item.ExamId;
                    break;
                }
            }
            return examid;
        }

        /// <summary>
        /// Reads testInstance.id from a response and parses it as an int; a missing key or a
        /// non-numeric id throws. This must run before anything that reads _pretestExamId for the
        /// same exam.
        /// </summary>
        private void SetLastExamIDFromAPIResponse(string data)
        {
            JObject jsonObj = JObject.Parse(data);
            _pretestExamId = int.Parse((string)jsonObj["testInstance"]["id"]);
        }


        /// <summary>
        /// Any failure along the path cmiData[currentTocId].currentData.exams, such as a missing
        /// TOC entry, is caught and yields an empty list. With an empty list, every exam goes
        /// through the dynamic request.
        /// </summary>
        private List<ExamsItem> GetExamlistFromCmiData()
        {

            List<ExamsItem> _parsedlist = new List<ExamsItem>();
            try
            {
                string currentid = _parsedResData["currentTocId"].ToString();
                JObject cmidatas = (JObject)_parsedResData["cmiData"];
                if (currentid != null && _parsedResData["cmiData"][currentid]["currentData"] != null && _parsedResData["cmiData"][currentid]["currentData"]["exams"] != null)
                {
                    if (((JArray)_parsedResData["cmiData"][currentid]["currentData"]["exams"]).ToString() != null)
                    {
                        _parsedlist = JsonConvert.DeserializeObject<List<ExamsItem>>(((JArray)_parsedResData["cmiData"][currentid]["currentData"]["exams"]).ToString(), _settings);
                    }

                }
            }
            catch (Exception e)
            {

            }

            return _parsedlist;
        }

        /// <summary>
        /// When the file does not exist, _manifest keeps its previous value.
        /// </summary>
        private void ParseManifest()
        {
            if (File.Exists(_manifestpath))
            {
                string json = new StreamReader(_manifestpath).ReadToEnd();
                _manifest = JsonConvert.DeserializeObject<Manifest>(json, _settings);
                json = null;
            }
        }

        // call resume api if page is not -1
        private void ResumeApiCall(long examid, string pageid)
        {
            _resumeExamViewmodel = new ResumeExamViewmodel();
            _resumeExamCommand = new ResumeExamCommand();
            _resumeExamCommand.examid = examid;
            _resumeExamCommand.pageid = pageid;
            _resumeExamCommand.responseCallbackListener = ResumeApiCallBack;
            _resumeExamViewmodel.Execute(_resumeExamCommand);
        }

        /// <summary>
        /// On success, records the id, stores the raw response under the product and page Index,
        /// and moves to the next exam. INTERNAL_ERROR and ERROR both report a network error and a
        /// failed download, which stops the chain. No Exam record is added for resumed exams, so
        /// they do not reach CommitExamInstance.
        /// </summary>
        private void ResumeApiCallBack(APIResponseStatus status, string data)
        {
            if (status == APIResponseStatus.SUCCESS)
            {
                SetLastExamIDFromAPIResponse(data);
                DBService.GetDB().AddorUpdateExamTestInstance(_productid, spinelistofexam[examIndex].Index, data);

                DownloadExam();
            }
            else if (status == APIResponseStatus.INTERNAL_ERROR)
            {
                _examdownloader.NetworkConnectionError(_productid);
                _examdownloader.CheckExamDownloaded(false, _productid);
            }
            else if (status == APIResponseStatus.ERROR)
            {
                _examdownloader.NetworkConnectionError(_productid);
                _examdownloader.CheckExamDownloaded(false, _productid);
            }
        }

        /// <summary>
        /// Pairs the top-level spine element at position pageid with a response and keeps the pair
        /// in _listforallexam. An index beyond SpineData throws ArgumentOutOfRangeException.
        /// </summary>
        private void CheckPageidInManifest(int pageid, string responsedata)
        {
            var spineitem = _manifest.SpineData[pageid];
            ExamlistItems item = new ExamlistItems();
            item.spineitem = spineitem;
            item.responsedata = responsedata;
            _listforallexam.Add(item);

        }



        // Create an entry for localdb to insert
        private void AddExamDBIteam(SpineElement spineElement, string data)
        {
            Exam _exam = new Exam();
            _exam.SectionId = spineElement.id;
            _exam.Examtype = spineElement.Type;
            _exam.Examid = _pretestExamId;// get exam id from api response
            _exam.Questions = data;
            _examlist.Add(_exam);

        }

        /// <summary>
        /// Groups every exam record under one attempt whose id is the product id and the last
        /// attempt joined as strings. For example, product 42 and attempt 3 give "423".
        /// </summary>
        private void CommitExamInstance(List<Exam> examlist)
        {
            DynamicTestInstances dynamicTestInstances = new DynamicTestInstances();

            dynamicTestInstances.ProductId = _productid;
            var attemptslist = new List<Attempts>();
            string attemptid = _productid+""+_lastattempt;
            Attempts attempt = new Attempts() { Id = attemptid };
            foreach (var item in examlist)
            {
                attempt.Exams.Add(item);
            }
            attemptslist.Add(attempt);

            foreach (var item in attemptslist)
            {
                dynamicTestInstances.Attempts.Add(item);
            }

        }

        // dyanamic api call will retrun exam id if there is no exam id available in cmi data

        private void FetchDynamicApiCall(SpineElement spine)
        {
            _testInstanceViewModel = new TestInstanceViewModel();
            _testInstanceCommand = new TestInstanceCommand();
            _testInstanceCommand.productId = _productid;
            _testInstanceCommand.DynamicTestInstances = SetDynamicInstance(spine);
            _testInstanceCommand.callbackListener = DynamicApiCallback;
            _testInstanceViewModel.Execute(_testInstanceCommand);

        }

        /// <summary>
        /// Queues the new exam id and page Index, with status PUBLISHED, for ModifyCmiData to merge
        /// into the CMI JSON.
        /// </summary>
        private void CreateExamListForCmiData(SpineElement spine)
        {
            CmiExam cmiExam = new CmiExam();
            cmiExam.examId = _pretestExamId;
            cmiExam.pageID = spine.Index;
            cmiExam.examStatus = "PUBLISHED";
            _cmiExamslistFromdynamic.Add(cmiExam);

        }

        /// <summary>
        /// Merges the exam ids created in this run into cmiData[currentTocId].currentData.exams of
        /// _parsedResData, editing that tree in place, then builds the commit through
        /// CallLmsCommit. If the TOC entry is missing or is not an object, it only reports success.
        /// </summary>
        private void ModifyCmiData()
        {

           
            List<ExamsItem> _parsedlistLocal = new List<ExamsItem>();
            List<CmiExam> _currentlist = new List<CmiExam>();
            JObject cmidatas = _parsedResData;
             JObject cmidataonly =(JObject)cmidatas["cmiData"];
            string currentid = _parsedResData["currentTocId"].ToString();
            if (!(cmidataonly?[currentid] is JObject))
            {
                _examdownloader.CheckExamDownloaded(true, _productid);
                return;
            }
            JObject newCurrentData = new JObject();
            bool iscurrentdataCreated = false;
            // New ids go into the list first and previously saved exams follow, so the resulting
            // array holds both.
            if (_cmiExamslistFromdynamic.Count > 0) // if no exam id available in cmi data,create list for cmi fata
            {
                foreach (var item in _cmiExamslistFromdynamic)
                {
                    _currentlist.Add(item);
                }
            }

            if (cmidatas["cmiData"][currentid]["currentData"] != null)
            {
                /* exam item already exist in current data but need to modify if dynamic exam issue added for first time or previous exam does not exit*/
                if (cmidatas["cmiData"][currentid]["currentData"]["exams"] != null)
                {
                    //for previous data
                    _parsedlistLocal = JsonConvert.DeserializeObject<List<ExamsItem>>(((JArray)cmidatas["cmiData"][currentid]["currentData"]["exams"]).ToString(), _settings);


                    if (_parsedlistLocal.Count > 0)
                    {
                        foreach (var item in _parsedlistLocal)//create new list for CMIINstance, previous exam data are in prrefence
                        {
                            CmiExam cmiExam = new CmiExam();
                            cmiExam.examId = item.ExamId;
                            cmiExam.pageID = item.PageID;
                            cmiExam.examStatus = "PUBLISHED";
                            _currentlist.Add(cmiExam);

                        }
                    }
                    // The whole exams array is replaced by the merged list.
                    cmidatas["cmiData"][currentid]["currentData"]["exams"] = JToken.FromObject(_currentlist);
                }
                else
                {

                    cmidatas["cmiData"][currentid]["currentData"]["exams"] = JToken.FromObject(_currentlist);
                }
            }
            else
            {
                /*if currentdata not exist, created exam list as "current data new instance cmi data"*/
                newCurrentData.Add("exams", JToken.FromObject(_currentlist));
                JObject currentPage = (JObject)cmidatas["cmiData"][currentid];
                currentPage.Add("currentData", newCurrentData);
                cmidatas["cmiData"][currentid] = currentPage;
               // Records that currentData was created here; the flag is passed on to
               // ParsataForLmsCommit.
               iscurrentdataCreated = true;
            }

            CallLmsCommit(cmidatas, iscurrentdataCreated); //Call lmsCommit


        }

        /// <summary>
        /// Builds the commit model and round-trips it through JSON so it can be edited as a
        /// JObject. It then stamps data.updatedTime with the current UTC time, assigning the value
        /// when the key is present and adding it when the serialized model lacks it. Finally it
        /// stamps the CMI data and reports the exam as downloaded.
        /// </summary>
        private void CallLmsCommit(JObject cmidata, bool isExamcreated)
        {
            JObject lmscommit = JObject.Parse(JsonConvert.SerializeObject(ParsataForLmsCommit(cmidata, isExamcreated), _settings));


            // for readcommit api,change in updated time
            if (lmscommit["lmsCommit"]["data"]["updatedTime"] != null)
            {
                lmscommit["lmsCommit"]["data"]["updatedTime"] = CommonUtils.GetInstance().GetCurrentUtcZone();
            }
            else
            {
                JObject commitData = (JObject)lmscommit["lmsCommit"]["data"];
                commitData.Add("updatedTime", CommonUtils.GetInstance().GetCurrentUtcZone());
                lmscommit["lmsCommit"]["data"] = commitData;

            }

            //for cmi data update
            UpdateConfigData(cmidata);
            _examdownloader.CheckExamDownloaded(true, _productid);
        }

        /// <summary>
        /// Stamps cmiData.updatedTime on the readerConfig object passed in, which is _parsedResData
        /// itself, so later readers of that tree see the change. The cmiData object here is the map
        /// keyed by TOC id, not a single TOC entry. scoInstanceId and scormId must be present, or
        /// ToString on null throws.
        /// </summary>
        private void UpdateConfigData(JObject cmidata)
        {

            string scoInstanceId = cmidata["scoInstanceId"].ToString();
            string scormid = cmidata["scormId"].ToString();

            if (cmidata["cmiData"]["updatedTime"] != null)
            {
                cmidata["cmiData"]["updatedTime"] = CommonUtils.GetInstance().GetCurrentUtcZone();
            }
            else
            {
                JObject cmiDataObject = (JObject)cmidata["cmiData"];
                cmiDataObject.Add("updatedTime", CommonUtils.GetInstance().GetCurrentUtcZone());
                cmidata["cmiData"] = cmiDataObject;

            }
        }

        /// <summary>
        /// Copies the current TOC entry's progress fields into a new LmsCommitDataModel.
        /// readPercentage, the max and raw scores and currentPage default to "0" when absent, while
        /// cmi.core.lesson_status has no default and must exist. Exam lists, activities and
        /// completed pages are read only when currentData exists; otherwise the empty lists
        /// assigned at the top remain.
        /// </summary>
        private LmsCommitDataModel ParsataForLmsCommit(JObject configdata, bool isExamcreated)
        {
            string currentid = configdata["currentTocId"].ToString();
          

            LmsCommitDataModel lmscommitdata = new LmsCommitDataModel();
            LmsDataModel lmsdata = new LmsDataModel();
            Dataitems dataitem = new Dataitems();
            Currentdata currentData = new Currentdata();
            List<LmsDataExamListItem> _currentexamitemslist = new List<LmsDataExamListItem>();
            List<Activities> activitiesList = new List<Activities>();
            List<LmsExamList> _parsedlistLMSdata = new List<LmsExamList>();
            // The nested objects are linked first, so every path below can be assigned without
            // null checks.
            lmscommitdata.LmsCommit = lmsdata;
            lmscommitdata.LmsCommit.Data = dataitem;
            lmscommitdata.LmsCommit.Data.ReadPercentage = dataitem.ReadPercentage;
            lmscommitdata.LmsCommit.Data.CurrentData = currentData;
            lmscommitdata.LmsCommit.Data.Exam = _parsedlistLMSdata;
            lmscommitdata.LmsCommit.Data.CurrentData.Activities = activitiesList;
            lmscommitdata.LmsCommit.Data.CurrentData.Exam = _currentexamitemslist;


            List<Activities> _activitiesList = new List<Activities>();
            List<String> _completedpageslist = new List<string>();
          
                if (configdata["cmiData"][currentid]["readPercentage"] != null)
                {
                    string readpercentage = configdata["cmiData"][currentid]["readPercentage"].ToString();
                    lmscommitdata.LmsCommit.Data.ReadPercentage = readpercentage;
                    // The read percentage is set both on the commit and on its data.
                    lmscommitdata.LmsCommit.ReadPercentage = readpercentage;
                }
                else
                {
                    lmscommitdata.LmsCommit.Data.ReadPercentage = "0";
                    lmscommitdata.LmsCommit.ReadPercentage = "0";
                }


                if (configdata["cmiData"][currentid]["cmi.core.score.max"] != null)
                {
                    lmscommitdata.LmsCommit.Data.Maxscore = configdata["cmiData"][currentid]["cmi.core.score.max"].ToString();
                }
                else
                {
                    lmscommitdata.LmsCommit.Data.Maxscore = "0";
                }


                if (configdata["cmiData"][currentid]["cmi.core.score.raw"] != null)
                {
                    lmscommitdata.LmsCommit.Data.Rowscore = configdata["cmiData"][currentid]["cmi.core.score.raw"].ToString();
                }

                else
                {
                    lmscommitdata.LmsCommit.Data.Rowscore = "0";
                }


                lmscommitdata.LmsCommit.Data.Lessonscore = configdata["cmiData"][currentid]["cmi.core.lesson_status"].ToString();


                if (configdata["cmiData"][currentid]["currentData"] != null)
                {
                    // The top-level exam list comes from the entry's "exam" key, not from
                    // currentData, but it is read only when currentData exists.
                    if (configdata["cmiData"][currentid]["exam"] != null)
                    {
                        _parsedlistLMSdata = JsonConvert.DeserializeObject<List<LmsExamList>>(((JArray)configdata["cmiData"][currentid]["exam"]).ToString(), _settings);
                        lmscommitdata.LmsCommit.Data.Exam = _parsedlistLMSdata;
                    }

                    if (configdata["cmiData"][currentid]["currentData"]["exams"] != null)
                    {
                        _currentexamitemslist = JsonConvert.DeserializeObject<List<LmsDataExamListItem>>(((JArray)configdata["cmiData"][currentid]["currentData"]["exams"]).ToString(), _settings);
                        lmscommitdata.LmsCommit.Data.CurrentData.Exam = _currentexamitemslist;
                    }

                    if (configdata["cmiData"][currentid]["currentData"]["activities"] != null)
                    {
                        _activitiesList = JsonConvert.DeserializeObject<List<Activities>>(((JArray)configdata["cmiData"][currentid]["currentData"]["activities"]).ToString(), _settings);
                        lmscommitdata.LmsCommit.Data.CurrentData.Activities = _activitiesList;
                    }
                    if (configdata["cmiData"][currentid]["currentData"]["currentPage"] != null)
                    {
                        lmscommitdata.LmsCommit.Data.CurrentData.CurrentPage = configdata["cmiData"][currentid]["currentData"]["currentPage"].ToString();

                    }
                    else
                    {
                        lmscommitdata.LmsCommit.Data.CurrentData.CurrentPage = "0";
                    }
                    if (configdata["cmiData"][currentid]["currentData"]["completedPages"] != null)
                    {
                        string completedPages = configdata["cmiData"][currentid]["currentData"]["completedPages"].ToString();
                        _completedpageslist = JsonConvert.DeserializeObject<List<String>>(completedPages);


                        lmscommitdata.LmsCommit.Data.CurrentData.CompletedPages = _completedpageslist;
                    }
                }

                // Each id string must parse as an int, or int.Parse throws FormatException.
                if (configdata["scoInstanceId"] != null)
                {
                    lmscommitdata.LmsCommit.ScoInstanceId = int.Parse(configdata["scoInstanceId"].ToString());
                }
                if (configdata["scormId"] != null)
                {
                    lmscommitdata.LmsCommit.ScormScoId = int.Parse(configdata["currentTocId"].ToString());// in download data "scormId" does exist,hence take "currentTocId"
                }
                if (configdata["attempt"] != null)
                {
                    lmscommitdata.LmsCommit.Attempt = int.Parse(configdata["attempt"].ToString());
                }
            

            return lmscommitdata;
        }

        /// <summary>
        /// Builds the request body for a new test instance from the spine element: PreTest becomes
        /// type Test with no copy session, and PostTest becomes Certification. A single rule
        /// selects NumberOfQuestion questions filtered by the element's one metadata name and
        /// value.
        /// </summary>
        private ExamTestInstances SetDynamicInstance(SpineElement spine)
        {
            ExamTestInstances _exotestinstances = new ExamTestInstances();
            TestInstance testInstance = new TestInstance();
            List<Metadatas> metalist = new List<Metadatas>();
            List<Rules> rulelist = new List<Rules>();
            string examtype = null;
            CopySession copy = new CopySession();

            if (spine.Type == "PreTest")
            {
                examtype = "Test";
                copy = null;


            }
            else if (spine.Type == "PostTest")
            {
                examtype = "Certification";
                // A PostTest whose Parent is a number above 0 copies the session of _pretestExamId
                // with randomized items. That is the id from the latest successful response, since
                // requests run in order. A non-numeric Parent makes long.Parse throw.
                if (!string.IsNullOrEmpty(spine.Parent) && (long.Parse(spine.Parent) > 0))
                {
                    copy.TestInstanceId = _pretestExamId;
                    copy.RandomizeSessionItems = true;
                }
                else
                {
                    copy = null;
                }

            }
            metalist.Add(new Metadatas() { Name = spine.MetadataName, Value = spine.MetadataValue });
            rulelist.Add(new Rules() { Metadatas = metalist, NoOfQuestions = spine.NumberOfQuestion });
            var level = new answerDisplayLevel();
            level.Name = "evaluate";
            testInstance = new TestInstance()
            {
                TypeName = examtype,
                RandomizeAnswer = false,
                MaxAttempts = "",
                NoOfQuestions = spine.NumberOfQuestion,
                Course = courseTitle,

                StartAt = "2018-09-22T07:37:07.000Z",
                Rules = rulelist,
                CopySession = copy,
                UpdateItemCount = true,
                AllItemReturn = true,

            };
            _exotestinstances.TestInstance = testInstance;




            return _exotestinstances;
        }


        // get response from API
        private void DynamicApiCallback(APIResponseStatus status, string data)
        {
            if (status == APIResponseStatus.SUCCESS)
            {
                isModifyCMI =true; // in case exam id or pretestExamId id -1, CMi data will be modified, otherwise not

                _dynamicresponce.Add(data);
                SetLastExamIDFromAPIResponse(data);
                AddExamDBIteam(spinelistofexam[examIndex], data);
                CreateExamListForCmiData(spinelistofexam[examIndex]);
                JsonSerializerSettings _settingsLoc = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                // The same response is parsed again as a typed model to get testInstance.id as an
                // int for the CMI update.
                var data1 = JsonConvert.DeserializeObject<com.dorvanor.reader.models.TestInstanceExamData>(data, _settingsLoc);

                UpdateCMIDataWithNewExamID(data1.testInstance.id, spinelistofexam[examIndex].Index);
                DBService.GetDB().AddorUpdateExamTestInstance(_productid, spinelistofexam[examIndex].Index, data);

                DownloadExam();
            }
            else if (status == APIResponseStatus.INTERNAL_ERROR)
            {
                _examdownloader.NetworkConnectionError(_productid);
                _examdownloader.CheckExamDownloaded(false, _productid);
            }
            else if (status == APIResponseStatus.ERROR)
            {
                _examdownloader.NetworkConnectionError(_productid);
                _examdownloader.CheckExamDownloaded(false, _productid);
            }
        }

        /// <summary>
        /// Appends the exam id, PUBLISHED status and page Index to launcherData's current data,
        /// first creating CurrentData with empty exam and completed-page lists when it is null. It
        /// then writes the whole serialized launcherData to the database. It runs once per dynamic
        /// exam, so the stored CMI data is rewritten each time.
        /// </summary>
        private void UpdateCMIDataWithNewExamID(int examID, string navigationId)
        {
            com.dorvanor.reader.models.Exam _exam = new com.dorvanor.reader.models.Exam();
            _exam.ExamId = examID;
            _exam.ExamStatus = "PUBLISHED";
            _exam.PageID = navigationId;

            if (launcherData.ReaderConfig.cmiData.CurrentData == null)
            {
                launcherData.ReaderConfig.cmiData.CurrentData = new com.dorvanor.reader.models.CurrentData();
                launcherData.ReaderConfig.cmiData.CurrentData.Exams = new List<com.dorvanor.reader.models.Exam>();
                launcherData.ReaderConfig.cmiData.CurrentData.CompletedPages = new List<String>();

            }
                        launcherData.ReaderConfig.cmiData.CurrentData.Exams.Add(_exam);
            DBService.GetDB().AddCMIData(_productid, JsonConvert.SerializeObject(launcherData),"","");
        }
    }
}
