/*
 * Carries an item id and a user id, both as strings.
 */
using System;

namespace ZalnoFen.Commands
{
    public class DetailsCommand : BaseCommand
    {
        public String id;
        public String userId;
        public DetailsCommand() { }
    }
}
