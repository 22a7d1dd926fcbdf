/*
 * Provides a tab that Outlook hosts through its PropertyPage interface. The tab holds one button
 * that opens GlobalOptionsForm. On Load, the page reaches the hosting site by reflection and wires
 * the label texts and button only when that site is found. A dialog closed with OK marks the page
 * dirty and notifies the site. Outlook then calls Apply, which saves settings once and clears the
 * flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using AO = Microsoft.Office.Interop.Outlook;

namespace MinoZo
{
    public class MinoZoPropertyPage : UserControl, AO.PropertyPage
    {
        /// <summary>
        /// Set by SetDirty after an OK from the options dialog and cleared by Apply. The host reads
        /// it through Dirty.
        /// </summary>
        private bool _dirty = false;
        private string _caption = "";
        /// <summary>
        /// Hosting site obtained in the Load handler. It stays null if reflection or the cast
        /// fails.
        /// </summary>
        private AO.PropertyPageSite _site = null;
        private VisualStyleElement _background = VisualStyleElement.Tab.Body.Normal;
        /// <summary>
        /// Created only when visual styles are active and the tab-body element is defined. OnPaint
        /// skips drawing while it is null.
        /// </summary>
        private VisualStyleRenderer _renderer = null;

        private IContainer components = null;
        private Button buttonOptions;
        private Label labelSettings;

        public MinoZoPropertyPage()
        {
            #region original

            InitializeComponent();
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            labelSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
            buttonOptions.BackColor = System.Drawing.SystemColors.ButtonFace;
            // Setup and check for a background to draw
            if (Application.RenderWithVisualStyles)
            {
                // The renderer constructor needs a defined element, so this check keeps it from
                // being created for an element the current theme lacks.
                if (VisualStyleRenderer.IsElementDefined(_background))
                {
                    _renderer = new VisualStyleRenderer(_background);
                }
            }
            Load += new EventHandler(MinoZoPropertyPage_Load);

            #endregion
        }

        /// <summary>
        /// Saves through MinoZoSettingsProvider only when something changed, so repeated Apply
        /// calls without new edits do nothing.
        /// </summary>
        public void Apply()
        {
            if (_dirty)
            {
                MinoZoSettingsProvider.Save();
                _dirty = false;
            }
        }

        public bool Dirty
        {
            get
            {
                return _dirty;
            }
        }

        /// <summary>
        /// Supplies no help file, so both ref arguments return unchanged.
        /// </summary>
        public void GetPageInfo(ref string Helpfile, ref int HelpContext)
        {
        }

        /// <summary>
        /// Exposed to COM callers under the fixed dispatch id in the attribute. It returns whatever
        /// was last set, which is empty at first.
        /// </summary>
        [DispId(-518)]
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
            }
        }

        private void InitLabels()
        {
            labelSettings.Text = Properties.Resources.BackstageOptionsButtonName;
            buttonOptions.Text = Properties.Resources.Options;
        }

        private void InitEventHandlers()
        {
            buttonOptions.Click += buttonOptions_Click;
        }

        /// <summary>
        /// Paints the themed tab background behind the controls. Drawing errors are swallowed so
        /// the base painting still runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                if (_renderer != null)
                {
                    _renderer.DrawBackground(e.Graphics, ClientRectangle);
                }
            }
            catch (Exception)
            {
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Runs the options form modally. Only an OK result marks the page dirty, and the form is
        /// disposed either way.
        /// </summary>
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            GlobalOptionsForm goform = new GlobalOptionsForm(false);
            DialogResult dr = goform.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                SetDirty();
            }
            goform.Dispose();
            goform = null;
        }

        private void MinoZoPropertyPage_Load(object sender, EventArgs e)
        {
            try
            {
                //
                // Get a reference to the current object's IOleSite object.
                // We'll use this in our own SetDirty method.
                //
                // Start with the original type.

                Type objectType = typeof(Object);

                // Then set up a relative path to the other assembly we need:
                // this assumes that the programmer has both managed assemblies
                // in the same directory.

                String AssemWinForms =
                    objectType.Assembly.CodeBase.Replace("mscorlib.dll",
                    "System.Windows.Forms.dll");

                // Take the "file:///" prefix off the codebase for LoadFrom
                // to work.

                AssemWinForms = AssemWinForms.Replace("file:///", "");

                // Get the fully qualified name of the given assembly.

                AssemblyName AssemName =
                    AssemblyName.GetAssemblyName(AssemWinForms);
                string strFullAssemly = AssemName.FullName;

                // To use a type for which you do not have a reference, use
                // Type.GetType, passing in the Qualified Assembly Name.

                Type unsafeNativeMethodsType =
                    Type.GetType(
                    Assembly.CreateQualifiedName(strFullAssemly,
                    "System.Windows.Forms.UnsafeNativeMethods"));

                // Get at the nested object using a Type.GetType with Reflection.

                Type oleObjectType = unsafeNativeMethodsType.GetNestedType("IOleObject");

                // Have the IOleObject pointer, so now get the ClientSite
                // property from it.

                MethodInfo miGetClientSite = oleObjectType.GetMethod("GetClientSite");

                // If found, invoke that method and store the OlePropertyPageSite
                // object that you get back.

                if (miGetClientSite != null)
                {
                    try
                    {
                        // The method is invoked with this page as its target, so the page itself
                        // must implement that interface. A failing invocation or cast is logged
                        // and leaves _site null.
                        _site = (AO.PropertyPageSite)miGetClientSite.Invoke(this, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                        _site = null;
                    }
                }
                else
                {
                    _site = null;
                }
                // Labels and the click handler are wired only with a site present. Because of
                // that, SetDirty is reachable only while _site is set, so _site.OnStatusChange
                // never sees null.
                if (_site != null)
                {
                    InitLabels();
                    InitEventHandlers();
                }
            }
            catch (Exception ex)
            {
                // For example, if the type lookup returns null, the next reflection call throws
                // and the page ends here with no site and no wired button.
                Logger.LogException(ex, ex.Message);
                _site = null;
            }
        }

        /// <summary>
        /// Tells the host the page changed so it can offer Apply, which later persists the
        /// settings.
        /// </summary>
        private void SetDirty()
        {
            _dirty = true;
            _site.OnStatusChange();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MinoZoPropertyPage));
            buttonOptions = new Button();
            labelSettings = new Label();
            SuspendLayout();
            // buttonOptions
            buttonOptions.BackColor = Color.White;
            resources.ApplyResources(buttonOptions, "buttonOptions");
            buttonOptions.Name = "buttonOptions";
            buttonOptions.UseVisualStyleBackColor = false;
            // labelSettings
            labelSettings.BackColor = Color.White;
            resources.ApplyResources(labelSettings, "labelSettings");
            labelSettings.Name = "labelSettings";
            // MinoZoPropertyPage
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            Controls.Add(labelSettings);
            Controls.Add(buttonOptions);
            Name = "MinoZoPropertyPage";
            ResumeLayout(false);
        }
    }
}
