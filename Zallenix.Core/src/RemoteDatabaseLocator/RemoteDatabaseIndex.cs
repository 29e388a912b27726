/*
 * Resolves a database name to an IP address, first from a shared cache of InfoMessages and
 * otherwise by broadcasting a discovery request and waiting for a matching reply. The cache is
 * static. This class fills it, and so does every RemoteDatabaseLocator receive thread through
 * CacheAdd. The whole cache is discarded once 30 seconds pass with no new addition.
 */
using System;
using System.Collections.Generic;

namespace Zallenix.Core.RemoteDatabaseLocator
{
	public class RemoteDatabaseIndex
    {
        protected static Dictionary<string, InfoMessage> _indexCache = null;
        protected static DateTime _indexCacheExpiration = DateTime.MinValue;
		protected string _targetDatabaseName;
        protected string _targetDatabaseIP;

        /// <summary>
        /// _indexCache starts as null and the expiration starts at MinValue, so the first call
        /// always creates the dictionary; after that, an expired cache is replaced as a whole.
        /// </summary>
        public static void CacheCleanup()
        {
            if (DateTime.Now > _indexCacheExpiration)
            {
                _indexCache = new Dictionary<string, InfoMessage>();
            }
        }

        public static void CacheAdd(InfoMessage inMessage)
        {
            CacheCleanup();

            if (inMessage == null || inMessage.DatabaseName == null)
                return;

            if (_indexCache.ContainsKey(inMessage.DatabaseName))
                _indexCache[inMessage.DatabaseName] = inMessage;
            else
                _indexCache.Add(inMessage.DatabaseName, inMessage);

            // Every add pushes the expiration 30 s ahead, so all entries live until 30 s after the
            // newest add.
            _indexCacheExpiration = DateTime.Now.AddSeconds(30);
        }

        public static string GetIPByDatabaseName(string databaseName)
        {
            CacheCleanup();
            
            // This key lookup is case-sensitive, while OnDatabaseFound matches names ignoring
            // case.
            if (_indexCache.ContainsKey(databaseName))
                return _indexCache[databaseName].RemoteIP;

            RemoteDatabaseIndex ri = new RemoteDatabaseIndex();
            // The constructor throws when the service is absent; that exception is not caught
            // here.
            RemoteDatabaseLocator rdl = new RemoteDatabaseLocator();
            try
            {

			ri._targetDatabaseName = databaseName;
			rdl.OnMessageReceived += new RemoteDatabaseLocator.MessageReceived(ri.OnDatabaseFound);
			rdl.ReturnLocal = true;
			// Replies from every database also reach CacheAdd on the receive thread, so later
			// lookups of other names can hit the cache.
			rdl.BroadcastMessage("DBLocate");
			
			// Waits up to 10 seconds for a reply, checking every 100 ms.
			DateTime timeLimit = DateTime.Now.AddSeconds(10);
            while (ri._targetDatabaseIP == null && timeLimit > DateTime.Now)
                System.Threading.Thread.Sleep(100);

			}
			finally
			{
				rdl.Close();
			}

            // An empty string, not null, tells the caller that nothing answered in time.
            if (ri._targetDatabaseIP == null)
                return "";

			return ri._targetDatabaseIP;
		}

		protected RemoteDatabaseIndex()
		{
		}

		/// <summary>
		/// Keeps the RemoteIP of an InfoMessage whose DatabaseName matches the target name,
		/// ignoring case; a later match overwrites an earlier one.
		/// </summary>
		protected void OnDatabaseFound(SvcMessage sMessage)
		{
			if (sMessage.GetType().ToString() == "Zallenix.Core.RemoteDatabaseLocator.InfoMessage")
				if (_targetDatabaseName.Equals(((InfoMessage) sMessage).DatabaseName, StringComparison.CurrentCultureIgnoreCase))
					_targetDatabaseIP = ((InfoMessage) sMessage).RemoteIP;
		}
	}
}
