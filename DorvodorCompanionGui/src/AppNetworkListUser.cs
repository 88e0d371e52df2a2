/*
 * Wraps a COM network list manager and subscribes this object to its events through the connection
 * point mechanism. The constructor creates the COM object; AdviseforNetworklistManager finds the
 * event connection point, registers, and keeps the connection point and cookie in fields.
 * UnAdviseforNetworklistManager reuses those fields, so it must run after a successful advise.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace Dorvodor.Companion.Gui
{
    internal class AppNetworkListUser : NETWORKLIST.INetworkListManagerEvents
    {
        #region Variables
        private int m_cookie;
        private IConnectionPoint m_icp;
        private NETWORKLIST.INetworkListManager m_nlm;
        #endregion

        #region Constructor
        public AppNetworkListUser()
        {
            // Creates the COM object from its class id and casts it; the cast throws if the object
            // does not implement that type.
            m_nlm = (NETWORKLIST.NetworkListManager)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("DCB00C01-570F-4A9B-8D69-199FDBA5723B")));
        }
        #endregion

        #region Properties
        public NETWORKLIST.INetworkListManager NLM
        {
            get
            {
                return m_nlm;
            }
        }
        #endregion

        #region INetworkListManagerEvents
        public void ConnectivityChanged(NETWORKLIST.NLM_CONNECTIVITY newConnectivity)
        {
        }
        #endregion

        #region Advise/UnAdvise
        /// <summary>
        /// Registers this object for network list manager events
        /// </summary>
        public void AdviseforNetworklistManager()
        {
            IConnectionPointContainer container = (IConnectionPointContainer)m_nlm;
            Guid eventsGuid = typeof(NETWORKLIST.INetworkListManagerEvents).GUID;
            // The lookup uses the event interface's GUID, so the sink passed to Advise must
            // implement that interface, as this class does.
            container.FindConnectionPoint(ref eventsGuid, out m_icp);
            m_icp.Advise(this, out m_cookie);
        }

        /// <summary>
        /// Removes the registration made by AdviseforNetworklistManager
        /// </summary>
        public void UnAdviseforNetworklistManager()
        {
            // m_icp is null until advise has run.
            m_icp.Unadvise(m_cookie);
        }
        #endregion

        #region Main
        private static void Main(string[] args)
        {
            AppNetworkListUser user = new AppNetworkListUser();
            user.AdviseforNetworklistManager();
            user.UnAdviseforNetworklistManager();
        }
        #endregion
    }
}
