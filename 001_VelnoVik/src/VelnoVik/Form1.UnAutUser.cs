/*
 * Declares, nested inside the form, a class that holds one user id string, and an empty partial
 * class whose members would come from other partial declarations.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using VelnoVik.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.UI.WebControls;
using Stimulsoft.Report;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Net.Http;
using Microsoft.Data.ConnectionUI;
using System.Net.Http.Headers;
using Microsoft.Win32;
using System.Net.Mail;
using VelnoVik;

namespace VelnoVik
{
    public partial class Form1 : Form
	{
		public class UnAutUser
		{
			/// <summary>
			/// Stays null until the setter runs, and the setter stores any value, including null or
			/// empty, unchecked.
			/// </summary>
			private string userId;

			public string UserId
			{
				get { return userId; }
				set { userId = value; }
			}
		}

		public partial class ModelUnAutUser
		{
		}
    }
}
