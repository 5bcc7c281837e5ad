/*
 * A Windows Forms dialog that collects one staff record and inserts it as a row into the
 * Heyat_elmi table. When the form loads, a data adapter fills a typed dataset with MahaleKar rows
 * (code and name), and those rows feed the workplace combo box. The OK handler checks that every
 * field is filled, opens its own connection and runs a parameterized INSERT. It then clears the
 * inputs so another record can be entered.
 */
namespace Bime
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Data.OleDb;

    public class AddHeyat : Form
    {
        private GroupBox groupBox1;
        private ComboBox cmbSex;
        private ComboBox cmbEstekhdam;
        private Label label6;
        private ComboBox cmbCode;
        private Label label2;
        private TextBox txtName;
        private TextBox txtTel;
        private Label label5;
        private Label label3;
        private TextBox txtAdd;
        private Label label4;
        private Label label1;
        private Button btnExit;
        private Button btnOK;
        private TextBox txtTakhasos;
        private Label label8;
        private TextBox txtmadrak;
        private Label label7;
        /// <summary>
        /// Runs sqlSelectCommand1 on sqlConnection1. Its table mapping renames the result set
        /// "Table" to "MahaleKar", which is the table that cmbCode binds to.
        /// </summary>
        private SqlDataAdapter sdsMK;
        private SqlCommand sqlDeleteCommand1;
        private SqlConnection sqlConnection1;
        private SqlCommand sqlInsertCommand1;
        /// <summary>
        /// The typed dataset whose MahaleKar table is cmbCode's DataSource. It stays empty until
        /// the Load handler fills it.
        /// </summary>
        private dsmk2 dsmk21;
        private SqlCommand sqlSelectCommand1;
        private SqlCommand sqlUpdateCommand1;
        private IContainer components;

        public AddHeyat()
        {
            this.components = null;
            this.InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The five text boxes and the three combo boxes are required, and a value of spaces
            // counts as filled.
            bool isComplete = (!(this.txtAdd.Text == "") && !(this.txtName.Text == "")) && !(this.txtTel.Text == "");
            isComplete = isComplete && !(this.txtmadrak.Text == "");
            isComplete = isComplete && !(this.txtTakhasos.Text == "");
            isComplete = isComplete && (this.cmbCode.SelectedValue != null) && (this.cmbSex.SelectedItem != null) && (this.cmbEstekhdam.SelectedItem != null);
            if (!isComplete)
            {
                MessageBox.Show("اطلاعات کامل نيست");
            }
            else
            {
                // This uses a separate connection from sqlConnection1. The using blocks dispose it
                // even if Open or ExecuteNonQuery throws, but no exception is caught here.
                using (SqlConnection insertConnection = new SqlConnection("Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\Bime_Data.MDF;Integrated Security=True;User Instance=True"))
                using (SqlCommand command = new SqlCommand())
                {
                    insertConnection.Open();
                    command.Connection = insertConnection;
                    command.CommandText = "  INSERT INTO Heyat_elmi   (Name, takhasos, Madrak, Code_mahaleKar, sex, Address, tel, vaziyat_Estekhdami)  VALUES (@Name, @takhasos, @Madrak, @Code_mahaleKar, @sex, @Address, @tel, @vaziyat_Estekhdami)";
                    command.Parameters.AddWithValue("@Name", this.txtName.Text);
                    command.Parameters.AddWithValue("@takhasos", this.txtTakhasos.Text);
                    command.Parameters.AddWithValue("@Madrak", this.txtmadrak.Text);
                    // cmbCode's ValueMember is MahaleKar's code, so this stores the workplace code, not
                    // the displayed name.
                    command.Parameters.AddWithValue("@Code_mahaleKar", this.cmbCode.SelectedValue.ToString());
                    command.Parameters.AddWithValue("@sex", this.cmbSex.SelectedItem.ToString());
                    command.Parameters.AddWithValue("@Address", this.txtAdd.Text);
                    command.Parameters.AddWithValue("@tel", this.txtTel.Text);
                    command.Parameters.AddWithValue("@vaziyat_Estekhdami", this.cmbEstekhdam.SelectedItem.ToString());
                    // ExecuteNonQuery returns the number of affected rows, which is 1 for this
                    // single-row INSERT. The success message appears only when that count is above
                    // zero.
                    int rowsInserted = command.ExecuteNonQuery();
                    insertConnection.Close();
                    if (rowsInserted > 0)
                    {
                        MessageBox.Show("اطلاعات با موفقيت ثبت شد");
                    }
                    // The fields are cleared whether or not a row was inserted.
                    this.txtTel.Text = this.txtName.Text = this.txtAdd.Text = this.txtmadrak.Text = this.txtTakhasos.Text = "";
                    // Index -1 deselects each combo box, which makes SelectedValue and
                    // SelectedItem null. The completeness check then fails until the user picks
                    // again.
                    this.cmbCode.SelectedIndex = this.cmbEstekhdam.SelectedIndex = this.cmbSex.SelectedIndex = -1;
                }
            }
        }

        private void AddHeyat_Load(object sender, EventArgs e)
        {
            // Fill opens and closes sqlConnection1 by itself when it is closed. If MahaleKar has
            // no rows, no workplace can be chosen, so OK always reports incomplete data.
            this.sdsMK.Fill(this.dsmk21);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the MahaleKar adapter. It binds cmbCode to dsmk21 here, before
        /// any rows exist.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Bime.AddHeyat));
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.txtTakhasos = new global::System.Windows.Forms.TextBox();
            this.label8 = new global::System.Windows.Forms.Label();
            this.txtmadrak = new global::System.Windows.Forms.TextBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.cmbSex = new global::System.Windows.Forms.ComboBox();
            this.cmbEstekhdam = new global::System.Windows.Forms.ComboBox();
            this.label6 = new global::System.Windows.Forms.Label();
            this.cmbCode = new global::System.Windows.Forms.ComboBox();
            this.dsmk21 = new global::Bime.dsmk2();
            this.label2 = new global::System.Windows.Forms.Label();
            this.txtName = new global::System.Windows.Forms.TextBox();
            this.txtTel = new global::System.Windows.Forms.TextBox();
            this.label5 = new global::System.Windows.Forms.Label();
            this.label3 = new global::System.Windows.Forms.Label();
            this.txtAdd = new global::System.Windows.Forms.TextBox();
            this.label4 = new global::System.Windows.Forms.Label();
            this.label1 = new global::System.Windows.Forms.Label();
            this.btnExit = new global::System.Windows.Forms.Button();
            this.btnOK = new global::System.Windows.Forms.Button();
            this.sdsMK = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.groupBox1.SuspendLayout();
            this.dsmk21.BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.groupBox1.Controls.Add(this.txtTakhasos);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtmadrak);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbSex);
            this.groupBox1.Controls.Add(this.cmbEstekhdam);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtTel);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtAdd);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new global::System.Drawing.Point(45, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new global::System.Drawing.Size(382, 317);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "مشخصات کارمند";
            // 
            // txtTakhasos
            // 
            this.txtTakhasos.Location = new global::System.Drawing.Point(140, 57);
            this.txtTakhasos.Name = "txtTakhasos";
            this.txtTakhasos.Size = new global::System.Drawing.Size(122, 20);
            this.txtTakhasos.TabIndex = 34;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new global::System.Drawing.Point(308, 61);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(38, 13);
            this.label8.TabIndex = 33;
            this.label8.Text = "تخصص";
            // 
            // txtmadrak
            // 
            this.txtmadrak.Location = new global::System.Drawing.Point(140, 95);
            this.txtmadrak.Name = "txtmadrak";
            this.txtmadrak.Size = new global::System.Drawing.Size(122, 20);
            this.txtmadrak.TabIndex = 32;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new global::System.Drawing.Point(317, 100);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(29, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "مدرک";
            // 
            // cmbSex
            // 
            this.cmbSex.FormattingEnabled = true;
            this.cmbSex.Items.AddRange(new global::System.Object[] {
            "زن",
            "مرد"});
            this.cmbSex.Location = new global::System.Drawing.Point(140, 133);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.Size = new global::System.Drawing.Size(122, 21);
            this.cmbSex.TabIndex = 30;
            // 
            // cmbEstekhdam
            // 
            this.cmbEstekhdam.FormattingEnabled = true;
            this.cmbEstekhdam.Items.AddRange(new global::System.Object[] {
            "استخدام رسمی",
            "استخدام عادی",
            "استخدام پیمانی"});
            this.cmbEstekhdam.Location = new global::System.Drawing.Point(140, 287);
            this.cmbEstekhdam.Name = "cmbEstekhdam";
            this.cmbEstekhdam.Size = new global::System.Drawing.Size(122, 21);
            this.cmbEstekhdam.TabIndex = 29;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new global::System.Drawing.Point(267, 295);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(79, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "وضعیت استخدام";
            // 
            // cmbCode
            // 
            this.cmbCode.DataSource = this.dsmk21.Tables["MahaleKar"];
            this.cmbCode.DisplayMember = "name_mahaleKar";
            this.cmbCode.FormattingEnabled = true;
            this.cmbCode.Location = new global::System.Drawing.Point(140, 248);
            this.cmbCode.Name = "cmbCode";
            this.cmbCode.Size = new global::System.Drawing.Size(122, 21);
            this.cmbCode.TabIndex = 27;
            this.cmbCode.ValueMember = "code";
            // 
            // dsmk21
            // 
            this.dsmk21.DataSetName = "dsmk2";
            this.dsmk21.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(285, 256);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(61, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "نام محل کار";
            // 
            // txtName
            // 
            this.txtName.Location = new global::System.Drawing.Point(140, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new global::System.Drawing.Size(122, 20);
            this.txtName.TabIndex = 20;
            // 
            // txtTel
            // 
            this.txtTel.Location = new global::System.Drawing.Point(140, 210);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new global::System.Drawing.Size(122, 20);
            this.txtTel.TabIndex = 24;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new global::System.Drawing.Point(320, 217);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(26, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "تلفن";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new global::System.Drawing.Point(307, 139);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(39, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "جنسیت";
            // 
            // txtAdd
            // 
            this.txtAdd.Location = new global::System.Drawing.Point(140, 172);
            this.txtAdd.Name = "txtAdd";
            this.txtAdd.Size = new global::System.Drawing.Size(122, 20);
            this.txtAdd.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new global::System.Drawing.Point(316, 178);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(30, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "آدرس";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(326, 22);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(20, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "نام";
            // 
            // btnExit
            // 
            this.btnExit.Location = new global::System.Drawing.Point(105, 348);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new global::System.Drawing.Size(93, 23);
            this.btnExit.TabIndex = 30;
            this.btnExit.Text = "خروج                                    ";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new global::System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new global::System.Drawing.Point(12, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new global::System.Drawing.Size(87, 23);
            this.btnOK.TabIndex = 29;
            this.btnOK.Text = "ثبت                ";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
            // 
            // sdsMK
            // 
            this.sdsMK.DeleteCommand = this.sqlDeleteCommand1;
            this.sdsMK.InsertCommand = this.sqlInsertCommand1;
            this.sdsMK.SelectCommand = this.sqlSelectCommand1;
            this.sdsMK.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "MahaleKar", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("code", "code"),
                        new global::System.Data.Common.DataColumnMapping("name_mahaleKar", "name_mahaleKar")})});
            this.sdsMK.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [MahaleKar] WHERE (([code] = @Original_code) AND ((@IsNull_name_mahale" +
                "Kar = 1 AND [name_mahaleKar] IS NULL) OR ([name_mahaleKar] = @Original_name_mah" +
                "aleKar)))";
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@Original_code", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "code", global::System.Data.DataRowVersion.Original, null),
            new global::System.Data.SqlClient.SqlParameter("@IsNull_name_mahaleKar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "name_mahaleKar", global::System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new global::System.Data.SqlClient.SqlParameter("@Original_name_mahaleKar", global::System.Data.SqlDbType.NVarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "name_mahaleKar", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\Bime_Data.MDF;Integrate" +
                "d Security=True;User Instance=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [MahaleKar] ([name_mahaleKar]) VALUES (@name_mahaleKar);\r\nSELECT code, name_mahaleKar FROM MahaleKar WHERE (code = SCOPE_IDENTITY())";
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@name_mahaleKar", global::System.Data.SqlDbType.NVarChar, 0, "name_mahaleKar")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     code, name_mahaleKar\r\nFROM         MahaleKar";
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@name_mahaleKar", global::System.Data.SqlDbType.NVarChar, 0, "name_mahaleKar"),
            new global::System.Data.SqlClient.SqlParameter("@Original_code", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "code", global::System.Data.DataRowVersion.Original, null),
            new global::System.Data.SqlClient.SqlParameter("@IsNull_name_mahaleKar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "name_mahaleKar", global::System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new global::System.Data.SqlClient.SqlParameter("@Original_name_mahaleKar", global::System.Data.SqlDbType.NVarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "name_mahaleKar", global::System.Data.DataRowVersion.Original, null),
            new global::System.Data.SqlClient.SqlParameter("@code", global::System.Data.SqlDbType.Int, 4, "code")});
            // 
            // AddHeyat
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(466, 383);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddHeyat";
            this.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.Text = "افزودن کارمند";
            this.Load += new global::System.EventHandler(this.AddHeyat_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.dsmk21.EndInit();
            this.ResumeLayout(false);
        }
    }
}
