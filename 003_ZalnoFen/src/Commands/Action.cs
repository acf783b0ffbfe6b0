/*
 * Numbers the targets a command can name from 1 to 10, so the default value 0 matches no member.
 */
using System;

namespace ZalnoFen.Commands
{
    public enum Action
    {


        HOME = 1, DASHBOARD = 2, SEARCH = 3, LOGIN = 4, VERIFYUSER = 5, GENERATEOTP = 6, VERIFYOTP = 7,
        CREATEPASSWORD = 8, UPDATEUSERINFO = 9, CERTIFICATE = 10
    }
}
