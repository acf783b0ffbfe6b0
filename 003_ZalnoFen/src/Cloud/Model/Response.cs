/*
 * Holds a status string and a data string, both starting empty rather than null, and offers a
 * shallow copy and a deep copy.
 */
using System;
using ZalnoFen.Model;

namespace ZalnoFen.Cloud.Model
{
    public class Response
    {
        public string status = "";
        public string data = "";
        public Response ShallowCopy()
        {
            return (Response) this.MemberwiseClone();
        }
        /// <summary>
        /// String.Copy gives the copy its own string instances, while ShallowCopy shares them with
        /// the original.
        /// </summary>
        public Response DeepCopy()
        {
            Response tmp = (Response) this.MemberwiseClone();
            tmp.status = String.Copy(status);
            tmp.data = String.Copy(data);
            return tmp;
        }
        public static implicit operator string(Response v)
        {
            return "";
        }
    }
}
