using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace ZalnoFen
{
    public partial class CommonUtils
    {
        /// <summary>
        /// True when the product is of the type, by its type id or, as the server sends it, by its
        /// type name (any case).
        /// </summary>
        static bool IsProductType(string productType, int productTypeId, ProductType type)
        {
            return productTypeId == (int)type || string.Equals(productType, type.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        static bool IsProductType(string productType, ProductType type)
        {
            return string.Equals(productType, type.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public bool isWebinar(Product product)
        {
            return product != null && IsProductType(product.ProductType, product.ProductTypeId, ProductType.webinar);
        }

        public bool isClassroom(Product product)
        {
            return product != null && IsProductType(product.ProductType, product.ProductTypeId, ProductType.classroom);
        }

        public bool isTrainingProgram(Product product)
        {
            return product != null && IsProductType(product.ProductType, product.ProductTypeId, ProductType.trainingProgram);
        }

        public bool IsVideo(Product product)
        {
            return product != null && IsProductType(product.ProductType, product.ProductTypeId, ProductType.VIDEO);
        }

        public bool IsAudio(Product product)
        {
            return product != null && IsProductType(product.ProductType, product.ProductTypeId, ProductType.AUDIO);
        }

        /// <summary>
        /// An assignment is held in a physical classroom when its type or session type says so.
        /// </summary>
        public bool isPhysicalClassroom(Assignment assignment)
        {
            return assignment != null && (IsProductType(assignment.ProductType, ProductType.physicalClassroom)
                || IsProductType(assignment.SessionType, ProductType.physicalClassroom)
                || IsProductType(assignment.SessionSubType, ProductType.physicalClassroom));
        }

        public bool isVirtualClassroom(Assignment assignment)
        {
            return assignment != null && (IsProductType(assignment.ProductType, ProductType.virtualClassroom)
                || IsProductType(assignment.SessionType, ProductType.virtualClassroom)
                || IsProductType(assignment.SessionSubType, ProductType.virtualClassroom));
        }

        /// <summary>
        /// A session is held in a physical classroom when its settings name rooms.
        /// </summary>
        public bool isPhysicalClassroom(Enrolments enrolment)
        {
            return enrolment != null && enrolment.GlobalSettingsData != null
                && enrolment.GlobalSettingsData.PhysicalClassRooms != null && enrolment.GlobalSettingsData.PhysicalClassRooms.Count > 0;
        }

        /// <summary>
        /// A session is virtual when its settings give a meeting to join.
        /// </summary>
        public bool isVirtualClassroom(Enrolments enrolment)
        {
            return enrolment != null && enrolment.GlobalSettingsData != null
                && (!string.IsNullOrEmpty(enrolment.GlobalSettingsData.MeetingLink) || enrolment.GlobalSettingsData.ZoomMeeting != null);
        }

        /// <summary>
        /// True while the IXBELIX tenant is the current one.
        /// </summary>
        public bool isIXBELIX()
        {
            return !string.IsNullOrEmpty(App.TenantID) && App.TenantID == App.IXBELIX_TenantId;
        }

        /// <summary>
        /// A product offered without purchase: its business model is "free".
        /// </summary>
        public bool IsFree(Product product)
        {
            return product != null && product.Meta != null && string.Equals(product.Meta.BusinessModel, "free", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A downloaded product opens without the network.
        /// </summary>
        public bool IsOfflineAccessible(Product product)
        {
            return product != null && product.DownloadStatus == DOWNLOAD_STATUS_DOWNLOADED;
        }

        public bool CourseIsPdf(string format)
        {
            return string.Equals(format, ProductFormat.PDF.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A course whose assets lie outside its package has no known download size.
        /// </summary>
        public bool IsCourseWithExternalAssets(long downloadSize)
        {
            return downloadSize <= 0;
        }

        /// <summary>
        /// A reader page is a test when its type names a test or an exam (PreTest, PostTest...).
        /// </summary>
        public bool IsTest(string type)
        {
            return type != null && (type.IndexOf("test", StringComparison.OrdinalIgnoreCase) >= 0
                || type.IndexOf("exam", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Nothing can be downloaded for a live session, a training program or a survey, nor for
        /// an assignment that has expired or not yet started.
        /// </summary>
        public bool DisbaleDownloadForAssignment(Assignment assignment, Product product)
        {
            if (product == null || isWebinar(product) || isClassroom(product) || isTrainingProgram(product)
                || IsProductType(product.ProductType, product.ProductTypeId, ProductType.survey)
                || IsProductType(product.ProductType, product.ProductTypeId, ProductType.physicalClassroom)
                || IsProductType(product.ProductType, product.ProductTypeId, ProductType.virtualClassroom))
            {
                return true;
            }
            return assignment != null && (assignment.AssignmentExpired || AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.FUTURE);
        }

        /// <summary>
        /// The read percentage of the product's relevant assignment; 0 without one.
        /// </summary>
        public int GetReadPercentage(Product product)
        {
            Assignment assignment = AssignmentHelper.GetRelevantAssignment(product);
            double percentage;
            if (assignment == null || !double.TryParse(assignment.ReadPercentage, NumberStyles.Float, CultureInfo.InvariantCulture, out percentage))
            {
                return 0;
            }
            return (int)percentage;
        }

        /// <summary>
        /// An image address sized for its view: the {width} and {height} of a dynamic image
        /// address are filled in. Without a path the product's preview path is used. Null when
        /// there is no address.
        /// </summary>
        public string GetImageUrl(float width, float height, string path, int productId = -1)
        {
            if (string.IsNullOrEmpty(path) && productId != -1)
            {
                Product product = DBService.GetDB().GetProduct(productId);
                path = product == null ? null : product.PreviewPath;
            }
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            return path.Replace("{width}", ((int)width).ToString(CultureInfo.InvariantCulture))
                .Replace("{height}", ((int)height).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The letter of an answer choice: 0 is "A", 1 is "B".
        /// </summary>
        public static string GetAlphabet(int index)
        {
            return ((char)('A' + index)).ToString();
        }

        /// <summary>
        /// Every start index of the key in the text, ignoring case.
        /// </summary>
        public static List<int> AllIndexesOf(string text, string key)
        {
            List<int> indexes = new List<int>();
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(key))
            {
                return indexes;
            }
            for (int index = text.IndexOf(key, StringComparison.OrdinalIgnoreCase); index >= 0;
                 index = text.IndexOf(key, index + key.Length, StringComparison.OrdinalIgnoreCase))
            {
                indexes.Add(index);
            }
            return indexes;
        }

        /// <summary>
        /// A type name as words, each capitalised: "physicalClassroom" gives "Physical Classroom",
        /// "VIDEO_COLLECTION" gives "Video Collection".
        /// </summary>
        public string GetWithCamelCasing(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            string spaced = Regex.Replace(text.Replace('_', ' '), "([a-z])([A-Z])", "$1 $2");
            return string.Join(" ", spaced.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(word => char.ToUpperInvariant(word[0]) + word.Substring(1).ToLowerInvariant()));
        }

        /// <summary>
        /// The contributors' names, comma separated; empty when there are none.
        /// </summary>
        public string FetchAuthorsname(IList<Contributor> contributors)
        {
            if (contributors == null)
            {
                return "";
            }
            return string.Join(", ", contributors.Where(item => !string.IsNullOrWhiteSpace(item.ContributerName)).Select(item => item.ContributerName.Trim()));
        }

        /// <summary>
        /// The publisher that the product's details name; "--" when they name none.
        /// </summary>
        public string FetchPublishers(Meta meta)
        {
            return meta == null || string.IsNullOrWhiteSpace(meta.Publisher) ? "--" : meta.Publisher;
        }

        /// <summary>
        /// The learners the product is meant for, as its details give them (maybe empty).
        /// </summary>
        public string FetchLearners(CustomMeta customMeta)
        {
            return customMeta == null ? null : customMeta.Learners;
        }

        /// <summary>
        /// The learners the product is meant for; "--" when its details name none.
        /// </summary>
        public string FetchThisCourseIsFor(CustomMeta customMeta)
        {
            string learners = FetchLearners(customMeta);
            return string.IsNullOrWhiteSpace(learners) ? "--" : learners;
        }

        /// <summary>
        /// The hosts of an assignment's session, comma separated; "--" when it names none.
        /// </summary>
        public string GetInstructors(Assignment assignment)
        {
            return assignment == null ? "--" : GetInstructors(assignment.GlobalSettingsData);
        }

        public string GetInstructors(Enrolments enrolment)
        {
            return enrolment == null ? "--" : GetInstructors(enrolment.GlobalSettingsData);
        }

        string GetInstructors(GlobalSettings settings)
        {
            if (settings == null || settings.Product == null || settings.Product.HostUserNames == null || settings.Product.HostUserNames.Count == 0)
            {
                return "--";
            }
            return string.Join(", ", settings.Product.HostUserNames);
        }

        /// <summary>
        /// Launch data without the saved progress ("cmiData"), so the course starts afresh; the
        /// text as given when it is no JSON object.
        /// </summary>
        public string StripCMIData(string launchData)
        {
            try
            {
                JObject data = JObject.Parse(launchData);
                data.Remove("cmiData");
                return data.ToString(Formatting.None);
            }
            catch (Exception)
            {
                return launchData;
            }
        }

        /// <summary>
        /// The CMI entry of one SCO out of stored SCORM data that holds the entries by SCO id under
        /// "cmiData"; stored data that is already one entry comes back as given.
        /// </summary>
        public string StripScormCMIData(string cmiData, string scoId)
        {
            try
            {
                JObject data = JObject.Parse(cmiData);
                JObject entries = data["cmiData"] as JObject;
                if (entries != null && scoId != null && entries[scoId] != null)
                {
                    return entries[scoId].ToString(Formatting.None);
                }
                return cmiData;
            }
            catch (Exception)
            {
                return cmiData;
            }
        }

        /// <summary>
        /// The password of a downloaded PDF; empty when it is not encrypted.
        /// </summary>
        public static string getEncryptionPassword(DownloadPath downloadPath)
        {
            return downloadPath == null || downloadPath.Encryption == null || downloadPath.Encryption.Password == null ? "" : downloadPath.Encryption.Password;
        }
    }
}
