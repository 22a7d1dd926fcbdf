/*
 * Holds the state of a global options dialog: default option values, file and folder dialogs,
 * signature-pad drawing state, rule lists with modified flags, and per-option changed flags. The
 * constructor builds the designer controls, sets the auto-scale base, records whether the dialog
 * was opened during a send, and then runs label, tooltip, settings and event-handler setup in that
 * order. Fields without an initializer keep their type defaults, so flags read false and lists
 * read null until assigned.
 */
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MinoZo
{
    internal partial class GlobalOptionsForm : Form
    {
        private bool _showEncryptionPassword = false;
        private int _dataShieldRefresh = 30;
        private bool _recommendsTrackEnabled = true;
        private bool _recommendsEncryptEnabled = true;
        private bool _recommendsESignEnabled = true;
        private bool _recommendsSideNoteEnabled = true;
        private string _safeSendersFileLocation = "";

        private Dictionary<string, string> _languagesList;
        private string[] _optionsPanels;
        private bool _duringSend;
        private OpenFileDialog _dialog;
        private FolderBrowserDialog _folderDialog;
        private bool _currentNoBannersEnabled;
        private bool _largeMailLoginSuccessful;

        private int _signaturePadLastX;
        private int _signaturePadLastY;
        private Bitmap _signaturePadImage;
        private bool _signaturePadMouseDown;
        private bool _signatureStarted;

        private bool _largeMailNameBlank;
        private bool _largeMailPasswordBlank;

        private ToolTip _toolTip;

        /// <summary>
        /// No rule list is created here, so each stays null until assigned.
        /// </summary>
        private List<RightRecipientRule> _rightRecipientRules;
        private bool _rightRecipientRulesModified;

        private List<SendByLanmeLioRule> _sendByLanmeLioRules;
        private bool _mailRulesModified;

        private bool _recommendsTrackChanged;
        private bool _recommendsEncryptChanged;
        private bool _recommendsESignChanged;
        private bool _recommendsSideNoteChanged;

        private bool _safeSendersListModified;
        private bool _safeSendersFileLocationChanged;
        private List<SafeSenderRule> _safeSendersRules;

        private bool _advancedSendMarked;
        private bool _advancedSendUnmarked;
        private bool _advancedSendEncrypt;
        private bool _advancedSendESign;
        private bool _advancedSendUnmarkedActiveTracker;

        private bool _esignLinkSet;

        private bool _fromAdvancedInbox;

        private IContainer components;

        internal GlobalOptionsForm(bool duringSend)
        {
            InitializeComponent();
            // This runs after InitializeComponent, so this 6 by 13 base replaces any value the
            // designer code set.
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            // Assigned before the Init calls, so any of them that reads it sees the constructor
            // argument rather than false.
            _duringSend = duringSend;
            // Handlers are attached only after settings are applied, so moving InitEventHandlers
            // earlier would let its handlers react to the initial values being loaded.
            InitLabels();
            InitToolTips();
            InitSettings();
            InitEventHandlers();
        }
    }
}
