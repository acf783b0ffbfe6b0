/*
 * Realm-stored pairing of a user id with an instance id.
 */
using System;
using Realms;

namespace ZalnoFen.Model.FCMNotifications
{
    public class FCMInstanceId : RealmObject
    {
        public String UserId { get; set; }
        public string InstanceId { get; set; }
    }
}
