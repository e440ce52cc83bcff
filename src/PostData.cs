/*
 * Carries three strings, name, instance and action, as a plain object with no mapping attributes
 * or base class. Nothing here restricts their values, so action can hold strings other than Send
 * or Receive.
 */
using System.Data.SqlClient;
using Csla;
using BRARORIA.DBModule;

namespace BRARORIA.DBModule
{
    public class PostData
    {
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _instance;

        public string instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        private string _action;

        /// <summary>
        /// Send/Receive
        /// </summary>
        public string action
        {
            get { return _action; }
            set { _action = value; }
        }
    }
}
