/*
 * Event data derived from System.EventArgs that carries a text message and an integer message
 * type, each readable and writable after construction.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;

namespace BrasaTro
{
    public class taskserverEventArgs:System.EventArgs
    {
        /// <summary>
        /// Starts empty, so the parameterless constructor gives an empty message rather than null.
        /// </summary>
        private String msg = "";
        public int msgtype = 0;

        public taskserverEventArgs(string message)
        {
            msg = message;
        }

        public taskserverEventArgs()
        {
            
        }
        public string sMsg
        {
            get { 
                return msg;
            }
            set { 
                msg = value;
            }
        }
        /// <summary>
        /// Wraps the public msgtype field, so writes through either one change the same value,
        /// which defaults to 0.
        /// </summary>
        public int MsgType
        {
            get { 
                return msgtype;
            }
            set {
                msgtype = value;
            }
        }

    }

}
