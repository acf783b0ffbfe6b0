/*
 * Carries an item id, a read flag, a read duration and the manifest product id.
 */
using System;

namespace ZalnoFen.Commands
{
    public class UpdateReaderCommand : BaseCommand
    {
        public String id;
        public Boolean isRead;
        public int readDuration;
        public int manifestProductId;

        public UpdateReaderCommand() { }
    }
}
