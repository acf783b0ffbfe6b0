// Stand-in for the PDFTron SDK's pdftron.SDF.Obj: a PDF dictionary object of named entries.
using System.Collections.Generic;

namespace pdftron.SDF
{
    /// <summary>
    /// A dictionary object: PutNumber and PutName add or replace an entry under its key.
    /// </summary>
    public class Obj
    {
        private readonly Dictionary<string, object> entries = new Dictionary<string, object>();

        public Obj PutNumber(string key, double value)
        {
            entries[key] = value;
            return this;
        }

        public Obj PutName(string key, string name)
        {
            entries[key] = name;
            return this;
        }
    }
}
