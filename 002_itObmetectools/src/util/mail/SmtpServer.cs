using System;

namespace it.Obmetec.tools.util.mail {
	/// <summary>
	/// Classe che rappresenta un server SMTP.
	/// </summary>
	public class SmtpServer {
		#region Proprietà
		private	string m_smtpServer;
		private int	m_smtpPort;

		#region SmtpUser
		/// <summary>
		/// Nome utente per accedere al server STMP
		/// </summary>
		public string SmtpUser {
			get { return m_smtpUser; }
			set { m_smtpUser = value; }
		}
		private	string m_smtpUser ="";
		#endregion

		#region SmtpPwd
		/// <summary>
		/// Password per accedere al server STMP
		/// </summary>
		public string SmtpPwd {
			get { return m_smtpPwd; }
			set { m_smtpPwd = value; }
		}
		private	string m_smtpPwd = "";
		#endregion
		#endregion

		#region Costruttori
		/// <summary>
		/// Instanzia una nuova SmtpServer.
		/// </summary>
		/// <param name="smtpServerName">Nome del server SMTP</param>
		/// <param name="smtpPort">Porta sul quale è in ascolto il server SMTP</param>
		/// <param name="smtpUser">Nome utente per accedere al server STMP</param>
		/// <param name="smtpPassword">Password per accedere al server STMP</param>
		public SmtpServer(string smtpServerName, int smtpPort, string smtpUser, string smtpPassword) {
			// Only null is rejected. An empty name and any port number are accepted.
			if (smtpServerName == null) 
				throw new ArgumentNullException("smtpServerName", "Param smtpServerName is null");
			
			m_smtpServer = smtpServerName;
			m_smtpPort = smtpPort;
			m_smtpUser = smtpUser;
			m_smtpPwd = smtpPassword;
		}
		/// <summary>
		/// Instanzia una nuova SmtpServer.
		/// </summary>
		/// <param name="smtpServerName">Nome del server SMTP</param>
		/// <param name="smtpPort">Porta sul quale è in ascolto il server SMTP</param>
		public SmtpServer(string smtpServerName, int smtpPort) {
			if (smtpServerName == null) 
				throw new ArgumentNullException("smtpServerName", "Param smtpServerName is null");
			
			// User and password keep their "" defaults.
			m_smtpServer = smtpServerName;
			m_smtpPort = smtpPort;
		}
		/// <summary>
		/// Instanzia una nuova SmtpServer.
		/// </summary>
		/// <param name="smtpServerName">Nome del server SMTP</param>
		public SmtpServer(string smtpServerName) {
			// Port defaults to 25. This overload does not check for null, and user and password
			// stay "".
			m_smtpServer = smtpServerName;
			m_smtpPort = 25;
		}
		#endregion
		#region Altre proprietà
		/// <summary>
		/// Nome del server SMTP
		/// </summary>
		public string SmtpServerName {
			get { return m_smtpServer; }
			// The setter accepts null, although the checking constructors reject it.
			set { m_smtpServer = value; }
		}

		/// <summary>
		/// Numero della porta sul quale è in ascolto il server SMTP
		/// </summary>
		public int SmtpPort {
			get { return m_smtpPort; }
			set { m_smtpPort = value; }
		}
		#endregion
	}
}
