/*
 * Holds one LoggingEntities1 in db; Update saves through it, and reloadDB swaps in a new instance
 * that later calls use.
 */
namespace JalbeTra.MainForm
{
    class DBConnector
    {
        public LoggingEntities1 db = new LoggingEntities1();

        public void Update()
        {
            db.SaveChanges();
        }

        public void reloadDB()
        {
            db = new LoggingEntities1();
        }
    }
}
