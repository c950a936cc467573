/*
 * Routes messages to handlers keyed by exact runtime type. RegisterHandler replaces any earlier
 * handler for that type, and Dispatch calls the matching handler and returns true, or logs an
 * error and returns false when none is registered.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    internal class MessageDispatch
    {
        public delegate void MsgHandler(object msg);
        private Dictionary<Type, MsgHandler> m_DicHandler = new Dictionary<Type, MsgHandler>();
        public void RegisterHandler(Type t, MsgHandler handler)
        {
            m_DicHandler[t] = handler;
        }
        public bool Dispatch(object msg)
        {
            MsgHandler handler = null;
            if (m_DicHandler.TryGetValue(msg.GetType(),out handler))
            {
                handler(msg);
				return true;
            }
            else
            {
                LogModule.ErrorLog("Error!!! Message has no handler. Message = " + msg.GetType());
            }

			return false;
        }
    }
}
