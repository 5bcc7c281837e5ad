/*
 * Tests the AddHeyat form by running the main application's Start against a database of the test's
 * own. The database sits in a new temporary folder set as DataDirectory and is built from
 * Bime_Data.sql plus two workplaces. ShowAddHeyat hands the open form to each test through a
 * timer. The test fills the form, clicks OK and then Exit, and reads Heyat_elmi directly through
 * Query.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.WPF;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Bime.Tests
{
    /// <summary>
    /// AddHeyat as the main application shows it, on a database of its own made from Bime_Data.sql.
    /// </summary>
    public class AddHeyatTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own random folder and
        /// a fresh database.
        /// </summary>
        private readonly string _dataDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public AddHeyatTests()
        {
            // The SqlConnection stub reads this value to turn |DataDirectory| in AttachDbFilename
            // into this folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", _dataDirectory);
            // Query's connection uses SQLite's default create mode, so this call creates the
            // database file. The stub opens that file only in ReadWrite mode, so the file must
            // exist first. The two inserted workplaces have codes 1 and 2.
            Query(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bime_Data.sql"))
                + "INSERT INTO MahaleKar (code, name_mahaleKar) VALUES (1, 'دفتر مرکزی'), (2, 'شعبه تهران');");
        }

        public void Dispose()
        {
            // Pooled connections can keep the database file open, which would make the folder
            // delete fail.
            SqliteConnection.ClearAllPools();
            Directory.Delete(_dataDirectory, true);
        }

        [Fact]
        public void CompleteFormSavesOneRowAndClears()
        {
            string textsAfterSave = null;
            ShowAddHeyat(form =>
            {
                FillTextBoxes(form);
                // Index 1 is the second workplace; the assertion expects it to be saved as code 2.
                Find<ComboBox>(form, "cmbCode").SelectedIndex = 1;
                Find<ComboBox>(form, "cmbSex").SelectedIndex = 1;
                Find<ComboBox>(form, "cmbEstekhdam").SelectedIndex = 2;
                Find<Button>(form, "btnOK").PerformClick();
                // The boxes are read after OK and before Exit, so this checks that saving clears
                // them.
                textsAfterSave = TextBoxes(form);
                Find<Button>(form, "btnExit").PerformClick();
            });

            Assert.Equal("علی|حسابداری|لیسانس|2|مرد|تهران|021|استخدام پیمانی",
                Query("SELECT Name || '|' || takhasos || '|' || Madrak || '|' || Code_mahaleKar || '|' || sex || '|' || Address || '|' || tel || '|' || vaziyat_Estekhdami FROM Heyat_elmi"));
            // Five empty text boxes joined by "|" give four separators and nothing else.
            Assert.Equal("||||", textsAfterSave);
        }

        /// <summary>
        /// Each case empties one required field. The expected texts show that OK keeps the boxes
        /// unchanged, with only the emptied one blank; for example, txtTel leaves the last part
        /// empty.
        /// </summary>
        [Theory]
        [InlineData("txtTel", "علی|حسابداری|لیسانس|تهران|")]
        [InlineData("cmbSex", "علی|حسابداری|لیسانس|تهران|021")]
        [InlineData("cmbCode", "علی|حسابداری|لیسانس|تهران|021")]
        public void IncompleteFormSavesNothing(string leftEmpty, string textsExpected)
        {
            string textsAfterOK = null;
            ShowAddHeyat(form =>
            {
                FillTextBoxes(form);
                Find<ComboBox>(form, "cmbSex").SelectedIndex = 1;
                Find<ComboBox>(form, "cmbEstekhdam").SelectedIndex = 2;
                // An emptied combo gets index -1, meaning no selection; an emptied text box gets
                // an empty string.
                Control empty = Find<Control>(form, leftEmpty);
                if (empty is ComboBox combo)
                    combo.SelectedIndex = -1;
                else
                    empty.Text = "";
                Find<Button>(form, "btnOK").PerformClick();
                textsAfterOK = TextBoxes(form);
                Find<Button>(form, "btnExit").PerformClick();
            });

            // COUNT(*) comes back as a long, and Query turns it into the string "0".
            Assert.Equal("0", Query("SELECT COUNT(*) FROM Heyat_elmi"));
            Assert.Equal(textsExpected, textsAfterOK);
        }

        /// <summary>
        /// The order matters: FillTextBoxes pairs these names with its values by index, and
        /// TextBoxes joins them in this order.
        /// </summary>
        private static readonly string[] TextBoxNames = { "txtName", "txtTakhasos", "txtmadrak", "txtAdd", "txtTel" };

        private static void FillTextBoxes(Form form)
        {
            string[] values = { "علی", "حسابداری", "لیسانس", "تهران", "021" };
            for (int i = 0; i < values.Length; i++)
                Find<TextBox>(form, TextBoxNames[i]).Text = values[i];
        }

        private static string TextBoxes(Form form)
        {
            return string.Join("|", TextBoxNames.Select(name => Find<TextBox>(form, name).Text));
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws when the name matches no control or more than one, so a renamed
            // control fails the test here.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs AppWPF.Start; one timer hands the shown form to <paramref name="use"/> once, another
        /// closes any other form, such as a message box, as soon as it opens (a timer does not tick
        /// again while its own handler waits in a message box).
        /// </summary>
        private static void ShowAddHeyat(Action<Form> use)
        {
            using (Timer closer = new Timer { Interval = 100 })
            using (Timer starter = new Timer { Interval = 100 })
            {
                closer.Tick += (sender, e) =>
                {
                    // ToList copies the list first, because closing a form changes
                    // Application.OpenForms while it is being read.
                    foreach (Form other in Application.OpenForms.Cast<Form>().Where(form => !(form is AddHeyat)).ToList())
                        other.Close();
                };
                starter.Tick += (sender, e) =>
                {
                    Form addHeyat = Application.OpenForms.OfType<AddHeyat>().FirstOrDefault();
                    // Early ticks can come before the dialog is open; the timer then simply tries
                    // again on the next tick.
                    if (addHeyat == null)
                        return;
                    // The timer is stopped before use runs, so the form is handed over once even
                    // while use waits in a message box.
                    starter.Stop();
                    use(addHeyat);
                };
                closer.Start();
                starter.Start();
                // Start blocks until the form closes, so use must close it, as both tests do
                // through btnExit.
                AppWPF.Start();
            }
        }

        /// <summary>
        /// Runs the SQL and gives the rows it returns, one a line.
        /// </summary>
        private string Query(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(_dataDirectory, "Bime_Data.MDF")))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    var rows = new System.Collections.Generic.List<string>();
                    while (reader.Read())
                        rows.Add(reader.GetValue(0).ToString());
                    return string.Join("\n", rows);
                }
            }
        }
    }
}
