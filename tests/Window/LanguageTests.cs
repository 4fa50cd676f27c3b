/*
 * Switches the window's language box and checks that menu texts, tool tips, grid headers, messages
 * and dialogs created afterwards all use the chosen table. Choose sets the combo box index, and
 * Headers reads the six header texts of a list. The message texts are shared static state, so
 * Dispose restores English and reloads them after every test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.FileSystemUIComponent;
using TORTEZA.FileSystemUIComponent.View;
using Xunit;

namespace WindowTests
{
    /// <summary>The language box: the window's texts, the messages and the dialogs opened afterwards.</summary>
    public class LanguageTests : WindowTestBase
    {
        public override void Dispose()
        {
            // The texts are shared by the whole run: the tests that follow read English.
            Common.AppSettings.AppLanguage = "en-US";
            // Reloading after the setting is reset is what puts the shared message fields back
            // into English.
            Common.Message.ReadMessages();
            base.Dispose();
        }

        private void Choose(int index)
        {
            Field<ComboBox>(Window, "comboBxListOfLanguages").SelectedIndex = index;
        }

        private static string[] Headers(ExploreUsrCntrl list)
        {
            // Columns 3 to 8 are the name, created, modified, last access, size and path headers.
            return Enumerable.Range(3, 6).Select(column => list.dataGridView.PrimaryGrid.Columns[column].HeaderText).ToArray();
        }

        [Fact]
        public void ChoosingALanguageChangesTheWindowTheMessagesAndTheDialogsOpenedAfterwards()
        {
            DiskFile(@"Data\docs\a.txt", "hello");
            StartWindow();

            // Index 10 is the entry that yields Aide/Nom in the loop of the test below, that is,
            // French.
            Choose(10);

            Assert.Equal("Aide", Field<ToolStripMenuItem>(Window, "helpToolStripMenuItem").Text);
            Assert.Equal("Enregistrer   (Ctrl+S)", Field<ToolStripMenuItem>(Window, "ExtractToolStripMenuItem").Text);
            Assert.Equal("Vérifier les prérequis", Field<ToolStripMenuItem>(Window, "checkPrerequisiteToolStripMenuItem").Text);
            Assert.Equal("Actualiser l'affichage", Field<ToolStripButton>(Window, "toolStrpBtnRefresh").Text);
            Assert.Equal("Actualiser l'affichage (Ctrl+R)", Field<ToolStripButton>(Window, "toolStrpBtnRefresh").ToolTipText);
            Assert.Equal("Vue des partitions (Alt+B)", Field<ToolStripButton>(Window, "toolStripBtnBack").ToolTipText);
            Assert.Equal("Acheter (Alt+U)", Field<ToolStripButton>(Window, "toolStrpBtn_UpgradeToPro").ToolTipText);
            // The label keeps trailing spaces, which are trimmed before the comparison.
            Assert.Equal("Choisir la langue :", Window.sysLabelSelectLanguage.Text.TrimEnd());
            Assert.Equal("Rechercher", Field<Control>(Window, "exNavigationPanelSearch").Text);
            Assert.Equal("Analyser", Field<List<Button>>(PartitionView, "m_listButton")[0].Text);
            Assert.Equal("Voulez-vous arrêter le traitement en cours ?", Common.Message.FILESYSTEMUICOMPONENT_STOP_CURRENT_PROCESS);

            string scanTitle = null;
            // The progress window's title is read while the scan runs, the only time that window
            // is visible.
            WhenReady(() => Window.m_objScanningProgress != null && Window.m_objScanningProgress.Visible,
                () => scanTitle = Field<Label>(Window.m_objScanningProgress, "sysLabel_Title").Text);
            ClickScan(0, false);
            Assert.Equal("Analyse", scanTitle);
            string[] french = { "Nom", "Créé le", "Modifié le", "Dernier accès", "Taille", "Chemin" };
            Assert.Equal(french, Headers(Window.m_objExploreUsrCntrl));
            Assert.Equal(french, Headers(Window.m_objSrchUsrCntrl.m_objFileList));

            // The search panel made by the language change searches the scanned tree.
            CommandTests.Press(Window, Keys.Control | Keys.D2);
            Field<Button>(Window.m_objSrchUsrCntrl, "m_btnSearch").PerformClick();
            Assert.Equal("Veuillez sélectionner des fichiers ou des dossiers.", Alerts.Last());

            // Each dialog is built only after the change and already shows French right after
            // construction.
            using (ExportProgressView export = new ExportProgressView())
                Assert.Equal("Enregistrement", Field<Label>(export, "sysLabel_Title").Text);
            using (Preview preview = new Preview())
                Assert.Equal("Aperçu", Field<Label>(preview, "lblPreview").Text);
            // The mail panel is shown through the list, and the check waits until its handle
            // exists before reading the label.
            MailFileDataView mail = new MailFileDataView();
            Window.m_objExploreUsrCntrl.ShowMailDataView(mail);
            PumpUntil(() => mail.Created);
            Assert.Equal("Afficher le contenu", Field<Label>(mail, "sysLabelView").Text);
        }

        [Fact]
        public void EveryLanguageOfTheBoxLoadsItsTable()
        {
            StartWindow();
            ComboBox box = Field<ComboBox>(Window, "comboBxListOfLanguages");
            List<string> texts = new List<string>();

            // Visits indexes 1 to the last and ends on 0, so each table loads after a different
            // one and the run finishes on the first entry; the expected array has fourteen
            // entries, one per item.
            foreach (int index in Enumerable.Range(1, box.Items.Count - 1).Concat(new[] { 0 }))
            {
                Choose(index);
                // Each entry joins the Help menu text and the first header with a slash.
                texts.Add(Field<ToolStripMenuItem>(Window, "helpToolStripMenuItem").Text + "/" + Headers(Window.m_objExploreUsrCntrl)[0]);
            }

            Assert.Equal(new[]
            {
                "सहायता/नाम", "সাহায্য/নাম", "Súgó/Név", "Hjelp/Navn", "Help/Naam", "Hjälp/Namn", "Hjælp/Navn",
                "Pomoc/Nazwa", "Ajuda/Nome", "Aide/Nom", "Guida/Nome", "ヘルプ/名前", "Справка/Имя", "Help/Name",
            }, texts);
        }
    }
}
