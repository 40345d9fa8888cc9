using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALLAZA.Base.BaseForm
{
	/// <summary>
	/// Formulario base
	/// </summary>
	public class ValbeZaForm : System.Windows.Forms.Form
	{
		private OpenFileDialog callaza_i_OpenFileDialog;
		private SaveFileDialog callaza_i_SaveFileDialog;
		private FolderBrowserDialog callaza_i_FolderBrowserDialog;
		private PrintDialog callaza_i_PrintDialog;

		private string callaza_i_StringToSave = "";

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public ValbeZaForm ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Libera los recursos utilizados
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Implementacion del despliegue inicial
		/// </summary>
		private void InitializeComponent()
		{
			this.callaza_i_OpenFileDialog = new OpenFileDialog();
			this.callaza_i_SaveFileDialog = new SaveFileDialog();
			this.callaza_i_FolderBrowserDialog = new FolderBrowserDialog();
			this.callaza_i_PrintDialog = new PrintDialog();
			// 
			// ValbeZaForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(104, 0);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ValbeZaForm";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ValbeZaForm";
			this.TopMost = true;
		}
		#region Properties

		/// <summary>
		/// Objeto de apertura para ventanas Windows.Forms
		/// </summary>
		public OpenFileDialog CALLAZA_p_OpenFileDialog
		{
			get
			{
				return callaza_i_OpenFileDialog;
			}
		}

		/// <summary>
		/// Objeto de guardar para ventanas Windows.Forms
		/// </summary>
		public SaveFileDialog CALLAZA_p_SaveFileDialog
		{
			get
			{
				return callaza_i_SaveFileDialog;
			}
		}

		/// <summary>
		/// Objeto selector de carpeta para ventanas Windows.Forms
		/// </summary>
		public FolderBrowserDialog CALLAZA_p_FolderBrowserDialog
		{
			get
			{
				return callaza_i_FolderBrowserDialog;
			}
		}

		/// <summary>
		/// Objeto de impresion para ventanas Windows.Forms
		/// </summary>
		public PrintDialog CALLAZA_p_PrintDialog
		{
			get
			{
				return callaza_i_PrintDialog;
			}
		}

		/// <summary>
		/// Texto a guardar del formulario
		/// </summary>
		public string CALLAZA_p_StringToSave
		{
			get
			{
				return callaza_i_StringToSave;
			}
			set
			{
				callaza_i_StringToSave = value;
			}
		}
		#endregion
	}
}
