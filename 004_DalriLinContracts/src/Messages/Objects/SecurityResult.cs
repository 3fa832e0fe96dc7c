/*
 * Data contract holding ten boolean outcomes of a security scan. The checks cover the guest
 * account, antivirus presence, antivirus state and update status, Windows Update, firewall, and
 * several remote or network services. Each outcome is a DataMember property over a protected
 * field.
 */
using System.Runtime.Serialization;

namespace DalriLin_Contracts.Messages.Objects
{
    [DataContract]
    public class SecurityResult
    {
        /// <summary>
        /// Every flag defaults to false, so a false received by the service cannot be told apart
        /// from a check the client never set.
        /// </summary>
        protected bool PGuestAccountEnabled;
        /// <summary>
        /// The three antivirus flags are independent; nothing keeps them consistent. For example,
        /// AVNotPresent true together with AVUpToDate true is accepted unchanged.
        /// </summary>
        protected bool PAVNotPresent;
        protected bool PAVDisabled;
        protected bool PAVUpToDate;
        protected bool PWindowsUpdate;
        protected bool PFirewallInstalled;
        protected bool PRemoteRegistry;
        protected bool PRemoteAccess;
        protected bool PTelnet;
        protected bool PMessenger;

        /// <summary>
        /// Leaves all ten fields false; callers must set each checked flag explicitly.
        /// </summary>
        public SecurityResult()
        {
        }
        /// <summary>
        /// Each setter stores its value directly with no validation, and the getter returns it
        /// unchanged.
        /// </summary>
        [DataMember]
        public bool GuestAccountEnabled
        {
            set { this.PGuestAccountEnabled = value; }
            get { return PGuestAccountEnabled; }
        }
        [DataMember]
        public bool AVNotPresent
        {
            set { this.PAVNotPresent = value; }
            get { return PAVNotPresent; }
        }
        [DataMember]
        public bool AVDisabled
        {
            set { this.PAVDisabled = value; }
            get { return PAVDisabled; }
        }
        [DataMember]
        public bool AVUpToDate
        {
            set { this.PAVUpToDate = value; }
            get { return PAVUpToDate; }
        }
        [DataMember]
        public bool WindowsUpdate
        {
            set { this.PWindowsUpdate = value; }
            get { return PWindowsUpdate; }
        }
        [DataMember]
        public bool FirewallInstalled
        {
            set { this.PFirewallInstalled = value; }
            get { return PFirewallInstalled; }
        }
        [DataMember]
        public bool RemoteRegistry
        {
            set { this.PRemoteRegistry = value; }
            get { return PRemoteRegistry; }
        }
        [DataMember]
        public bool RemoteAccess
        {
            set { this.PRemoteAccess = value; }
            get { return PRemoteAccess; }
        }
        [DataMember]
        public bool Telnet
        {
            set { this.PTelnet = value; }
            get { return PTelnet; }
        }
        [DataMember]
        public bool Messenger
        {
            set { this.PMessenger = value; }
            get { return PMessenger; }
        }
    }
}
