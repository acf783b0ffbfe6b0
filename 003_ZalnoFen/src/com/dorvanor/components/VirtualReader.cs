/*
 * Routes reader content to one of two injected views: URLs and HTML strings go to the web view,
 * and exam questions and test instances go to the list view. SetCurrentViewType shows the list
 * view when entering exam mode and the web view when leaving it. It records the mode in isExam, so
 * repeated calls with the same type do nothing.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.com.dorvanor.reader.patformComponents;
using Newtonsoft.Json;

namespace ZalnoFen.com.dorvanor.components
{
    public class VirtualReader
    {
        IWebView _webView;
        IListView _listView;
        /// <summary>
        /// Starts false, so a first call with a non-exam type does not switch views.
        /// </summary>
        bool isExam;
        public VirtualReader(IWebView webview, IListView list, string cssPath = null)
        {
            _webView = webview;
            _listView = list;
        }
        public void SetContent(string url)
        {            
            // The URL is trimmed and then escaped, so an inner space becomes %20 before loading.
            _webView.SetUrl(Uri.EscapeUriString(url.Trim()));
        }

        public void SetContent(string content, string baseurl)
        {
            _webView.SetUrl(content, baseurl);
        }

        public void SetContent(Item item)
        {
            if (!string.IsNullOrEmpty(item.userAttemptDetails.userAnswer))
            {
                var st = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                // userAnswer holds a JSON array of id/answer pairs. Only the first entry's id
                // becomes the selected choice, and an empty array makes data[0] throw.
                var data = JsonConvert.DeserializeObject<List<UserAttemtedAnswer>>(item.userAttemptDetails.userAnswer, st);
                var res = data[0];
                item.selectedId = res.id;
            }           
            _listView.SetSource(item);

            
        }
        public void SetContent(ExamTestInstance item)
        {           
            _listView.SetSource(item);
            
        }
        public void SetCurrentViewType(string type)
        {
            if (type.Equals("exam"))
            {               
                if (!isExam)
                {
                    _listView.SetView();
                }
                isExam = true;
            }
            else
            {               
                if (isExam)
                {
                    _webView.SetView();
                }
                isExam = false;
            }
        }       
    }
}
