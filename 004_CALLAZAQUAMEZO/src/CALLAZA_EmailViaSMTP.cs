/*
 * Sends one email over SMTP using values set beforehand through write-only properties.
 * CALLAZA_m_SendEmail builds the message with one sender, one recipient and at most one file
 * attachment, and configures an SmtpClient with host, port, SSL and credentials. It then sends and
 * returns any failure as a message string rather than throwing.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace CALLAZA.QUAMEZO
{
    public class CALLAZA_EmailViaSMTP
    {
        #region fields

        private bool callaza_i_bEnableSsl = false;
        private string callaza_i_sFrom = "";
        private string callaza_i_sTo = "";
        private string callaza_i_sSubject = "";
        private string callaza_i_sBody = "";
        private string callaza_i_sAttachmentFile = "";
        private string callaza_i_sHost = "";
        private int callaza_i_iPort = 25;
        /// <summary>
        /// True by default, so user, password and domain are ignored unless this is set to false.
        /// </summary>
        private bool callaza_i_bUseDefaultCredentials = true;
        private string callaza_i_sUser = "";
        private string callaza_i_sPassword = "";
        private string callaza_i_sDomain = "";                

        #endregion

        #region constructors

        public CALLAZA_EmailViaSMTP()
        {

        }

        #endregion

        #region Setter

        public string CALLAZA_p_From
        {
            set { callaza_i_sFrom = value; }
        }
        public string CALLAZA_p_To
        {
            set { callaza_i_sTo = value; }
        }
        public string CALLAZA_p_Subject
        {
            set { callaza_i_sSubject = value; }
        }
        public string CALLAZA_p_Body
        {
            set { callaza_i_sBody = value; }
        }
        public string CALLAZA_p_AttachmentFile
        {
            set { callaza_i_sAttachmentFile = value; }
        }
        public string CALLAZA_p_Host
        {
            set { callaza_i_sHost = value; }
        }
        public int CALLAZA_p_Port
        {
            set { callaza_i_iPort = value; }
        }
        public bool CALLAZA_p_EnableSsl
        {
            set { callaza_i_bEnableSsl = value; }
        }
        public bool CALLAZA_p_UseDefaultCredentials
        {
            set { callaza_i_bUseDefaultCredentials = value; }
        }
        public string CALLAZA_p_User
        {
            set { callaza_i_sUser = value; }
        }
        public string CALLAZA_p_Password
        {
            set { callaza_i_sPassword = value; }
        }
        public string CALLAZA_p_Domain
        {
            set { callaza_i_sDomain = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Leaves the message empty on success. MailAddress parses the From and To values, so an
        /// empty or malformed address fails with its exception message.
        /// </summary>
        public void CALLAZA_m_SendEmail(out string callaza_a_sErrMsg)
        {
            callaza_a_sErrMsg = "";

            MailMessage mailMessage = new MailMessage();
            Attachment attachment = null;
            // This first client is replaced once the host is known, so its settings are never
            // used.
            SmtpClient smtpClient = new SmtpClient();
            NetworkCredential networkCredential = null;

            try
            {
                // Attachments
                if (!String.IsNullOrEmpty(callaza_i_sAttachmentFile))
                {
                    // Creating the attachment opens the file, so a missing file fails before the
                    // addresses are parsed.
                    attachment = new Attachment(callaza_i_sAttachmentFile);
                }

                // Message
                mailMessage.From = new MailAddress(callaza_i_sFrom);
                mailMessage.To.Add(new MailAddress(callaza_i_sTo));
                mailMessage.Subject = callaza_i_sSubject;
                mailMessage.Body = callaza_i_sBody;

                if (attachment != null)
                {
                    mailMessage.Attachments.Add(attachment);
                }

                // SMTP Client
                smtpClient = new SmtpClient(callaza_i_sHost);

                // Port
                if (callaza_i_iPort!=0 && callaza_i_iPort!=25)
                {
                    smtpClient.Port = callaza_i_iPort;
                }

                smtpClient.EnableSsl = callaza_i_bEnableSsl;

                // User Authentication
                smtpClient.UseDefaultCredentials = callaza_i_bUseDefaultCredentials;

                if (!callaza_i_bUseDefaultCredentials)
                {
                    // The three-argument credential is used only when a domain is set.
                    if (!String.IsNullOrEmpty(callaza_i_sDomain))
                    {
                        networkCredential = new NetworkCredential(callaza_i_sUser, callaza_i_sPassword, callaza_i_sDomain);
                    }
                    else
                    {
                        networkCredential = new NetworkCredential(callaza_i_sUser, callaza_i_sPassword);
                    }
                    smtpClient.Credentials = networkCredential;
                }


                // Send
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.Send(mailMessage);

                return;
            }
            catch (Exception Ex)
            {
                callaza_a_sErrMsg = Ex.Message;
                return;
            }
            finally
            {
                // Runs after both success and failure, so the message and attachment are disposed
                // either way.
                mailMessage.Dispose();
                if (attachment != null)
                {
                    attachment.Dispose();
                }
                smtpClient = null;
                networkCredential = null;
            }
        }

        #endregion
    }
}
