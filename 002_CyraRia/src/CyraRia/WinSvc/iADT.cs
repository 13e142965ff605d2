using System.Collections.Generic;

namespace CyraRia.WinSvc
{
    // A batch of rows to write together: Add queues a row object (a *Trans record) for its table,
    // so that it is written with the caller's other work rather than at once.
    public class iADT
    {
        private readonly List<KeyValuePair<string, object>> rows = new List<KeyValuePair<string, object>>();

        public void Add(object row, string tableName)
        {
            rows.Add(new KeyValuePair<string, object>(tableName, row));
        }
    }
}
