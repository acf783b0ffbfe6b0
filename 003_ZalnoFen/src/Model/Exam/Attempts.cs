/*
 * Realm-stored record that groups a list of exams under one string key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;


namespace ZalnoFen.Model.Exam
{
    public class Attempts : RealmObject
    {
        [PrimaryKey]
        public string Id { get; set; }
        public IList<Exam> Exams { get; }
    }
}
