/*
 * A command exposes a settable ActionType and Action, and IViewModel.Execute takes it as its
 * argument.
 */
using System;
using ZalnoFen.Cloud;



namespace ZalnoFen.Commands
{
    public interface ICommands
    {


        ActionType ActionType { get; set; }
        Action Action { get; set; }




    }

}
