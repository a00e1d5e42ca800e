namespace ServerConnectionTester
{
    partial class MainWindow
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.comboBoxServer = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonWebApi = new System.Windows.Forms.Button();
            this.labelWebApi = new System.Windows.Forms.Label();
            this.labelEventHub1 = new System.Windows.Forms.Label();
            this.buttonEventHub = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCPD = new System.Windows.Forms.Label();
            this.buttonCPD = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.labelUpdate = new System.Windows.Forms.Label();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonALL = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelNTP1 = new System.Windows.Forms.Label();
            this.labelNTP2 = new System.Windows.Forms.Label();
            this.labelTimeNTP1 = new System.Windows.Forms.Label();
            this.labelTimeNTP2 = new System.Windows.Forms.Label();
            this.buttonGetNTP = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.labelEventHub2 = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelWebApiUrl = new System.Windows.Forms.Label();
            this.labelEventHubUrl = new System.Windows.Forms.Label();
            this.labelCpdUrl = new System.Windows.Forms.Label();
            this.labelUpdateUrl = new System.Windows.Forms.Label();
            this.labelNtp1Url = new System.Windows.Forms.Label();
            this.labelNtp2Url = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxServer
            // 
            this.comboBoxServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServer.FormattingEnabled = true;
            this.comboBoxServer.Location = new System.Drawing.Point(83, 12);
            this.comboBoxServer.Name = "comboBoxServer";
            this.comboBoxServer.Size = new System.Drawing.Size(121, 21);
            this.comboBoxServer.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Środowisko:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Azure/WebApi";
            // 
            // buttonWebApi
            // 
            this.buttonWebApi.Location = new System.Drawing.Point(111, 71);
            this.buttonWebApi.Name = "buttonWebApi";
            this.buttonWebApi.Size = new System.Drawing.Size(75, 23);
            this.buttonWebApi.TabIndex = 3;
            this.buttonWebApi.Text = "Sprawdź";
            this.buttonWebApi.UseVisualStyleBackColor = true;
            this.buttonWebApi.Click += new System.EventHandler(this.buttonWebApi_Click);
            // 
            // labelWebApi
            // 
            this.labelWebApi.AutoSize = true;
            this.labelWebApi.Location = new System.Drawing.Point(207, 76);
            this.labelWebApi.Name = "labelWebApi";
            this.labelWebApi.Size = new System.Drawing.Size(76, 13);
            this.labelWebApi.TabIndex = 4;
            this.labelWebApi.Text = "Brak informacji";
            // 
            // labelEventHub1
            // 
            this.labelEventHub1.AutoSize = true;
            this.labelEventHub1.Location = new System.Drawing.Point(207, 100);
            this.labelEventHub1.Name = "labelEventHub1";
            this.labelEventHub1.Size = new System.Drawing.Size(76, 13);
            this.labelEventHub1.TabIndex = 7;
            this.labelEventHub1.Text = "Brak informacji";
            // 
            // buttonEventHub
            // 
            this.buttonEventHub.Location = new System.Drawing.Point(111, 100);
            this.buttonEventHub.Name = "buttonEventHub";
            this.buttonEventHub.Size = new System.Drawing.Size(75, 39);
            this.buttonEventHub.TabIndex = 6;
            this.buttonEventHub.Text = "Sprawdź";
            this.buttonEventHub.UseVisualStyleBackColor = true;
            this.buttonEventHub.Click += new System.EventHandler(this.buttonEventHub_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Azure/EventHub1";
            // 
            // labelCPD
            // 
            this.labelCPD.AutoSize = true;
            this.labelCPD.Location = new System.Drawing.Point(207, 150);
            this.labelCPD.Name = "labelCPD";
            this.labelCPD.Size = new System.Drawing.Size(76, 13);
            this.labelCPD.TabIndex = 10;
            this.labelCPD.Text = "Brak informacji";
            // 
            // buttonCPD
            // 
            this.buttonCPD.Location = new System.Drawing.Point(111, 145);
            this.buttonCPD.Name = "buttonCPD";
            this.buttonCPD.Size = new System.Drawing.Size(75, 23);
            this.buttonCPD.TabIndex = 9;
            this.buttonCPD.Text = "Sprawdź";
            this.buttonCPD.UseVisualStyleBackColor = true;
            this.buttonCPD.Click += new System.EventHandler(this.buttonCPD_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "CPD";
            // 
            // labelUpdate
            // 
            this.labelUpdate.AutoSize = true;
            this.labelUpdate.Location = new System.Drawing.Point(207, 179);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(76, 13);
            this.labelUpdate.TabIndex = 13;
            this.labelUpdate.Text = "Brak informacji";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(111, 174);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
            this.buttonUpdate.TabIndex = 12;
            this.buttonUpdate.Text = "Sprawdź";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 179);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Update";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Serwery/Usługi";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(207, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Połączenie";
            // 
            // buttonALL
            // 
            this.buttonALL.Location = new System.Drawing.Point(70, 286);
            this.buttonALL.Name = "buttonALL";
            this.buttonALL.Size = new System.Drawing.Size(121, 23);
            this.buttonALL.TabIndex = 16;
            this.buttonALL.Text = "Sprawdź wszytkie";
            this.buttonALL.UseVisualStyleBackColor = true;
            this.buttonALL.Click += new System.EventHandler(this.buttonALL_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 206);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "NTP Tempus1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 230);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "NTP Tempus2";
            // 
            // labelNTP1
            // 
            this.labelNTP1.AutoSize = true;
            this.labelNTP1.Location = new System.Drawing.Point(207, 206);
            this.labelNTP1.Name = "labelNTP1";
            this.labelNTP1.Size = new System.Drawing.Size(76, 13);
            this.labelNTP1.TabIndex = 19;
            this.labelNTP1.Text = "Brak informacji";
            // 
            // labelNTP2
            // 
            this.labelNTP2.AutoSize = true;
            this.labelNTP2.Location = new System.Drawing.Point(207, 230);
            this.labelNTP2.Name = "labelNTP2";
            this.labelNTP2.Size = new System.Drawing.Size(76, 13);
            this.labelNTP2.TabIndex = 20;
            this.labelNTP2.Text = "Brak informacji";
            // 
            // labelTimeNTP1
            // 
            this.labelTimeNTP1.AutoSize = true;
            this.labelTimeNTP1.Location = new System.Drawing.Point(95, 206);
            this.labelTimeNTP1.Name = "labelTimeNTP1";
            this.labelTimeNTP1.Size = new System.Drawing.Size(31, 13);
            this.labelTimeNTP1.TabIndex = 21;
            this.labelTimeNTP1.Text = "--:--:--";
            // 
            // labelTimeNTP2
            // 
            this.labelTimeNTP2.AutoSize = true;
            this.labelTimeNTP2.Location = new System.Drawing.Point(94, 230);
            this.labelTimeNTP2.Name = "labelTimeNTP2";
            this.labelTimeNTP2.Size = new System.Drawing.Size(31, 13);
            this.labelTimeNTP2.TabIndex = 22;
            this.labelTimeNTP2.Text = "--:--:--";
            // 
            // buttonGetNTP
            // 
            this.buttonGetNTP.Location = new System.Drawing.Point(98, 257);
            this.buttonGetNTP.Name = "buttonGetNTP";
            this.buttonGetNTP.Size = new System.Drawing.Size(75, 23);
            this.buttonGetNTP.TabIndex = 23;
            this.buttonGetNTP.Text = "Pobierz czas";
            this.buttonGetNTP.UseVisualStyleBackColor = true;
            this.buttonGetNTP.Click += new System.EventHandler(this.buttonGetNTP_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Azure/EventHub2";
            // 
            // labelEventHub2
            // 
            this.labelEventHub2.AutoSize = true;
            this.labelEventHub2.Location = new System.Drawing.Point(207, 126);
            this.labelEventHub2.Name = "labelEventHub2";
            this.labelEventHub2.Size = new System.Drawing.Size(76, 13);
            this.labelEventHub2.TabIndex = 25;
            this.labelEventHub2.Text = "Brak informacji";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(225, 286);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(56, 23);
            this.buttonReset.TabIndex = 26;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(12, 295);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(10, 13);
            this.labelVersion.TabIndex = 27;
            this.labelVersion.Text = "-";
            // 
            // labelWebApiUrl
            // 
            this.labelWebApiUrl.AutoSize = true;
            this.labelWebApiUrl.Location = new System.Drawing.Point(289, 76);
            this.labelWebApiUrl.Name = "labelWebApiUrl";
            this.labelWebApiUrl.Size = new System.Drawing.Size(23, 13);
            this.labelWebApiUrl.TabIndex = 28;
            this.labelWebApiUrl.Text = "Url:";
            // 
            // labelEventHubUrl
            // 
            this.labelEventHubUrl.AutoSize = true;
            this.labelEventHubUrl.Location = new System.Drawing.Point(289, 113);
            this.labelEventHubUrl.Name = "labelEventHubUrl";
            this.labelEventHubUrl.Size = new System.Drawing.Size(23, 13);
            this.labelEventHubUrl.TabIndex = 29;
            this.labelEventHubUrl.Text = "Url:";
            // 
            // labelCpdUrl
            // 
            this.labelCpdUrl.AutoSize = true;
            this.labelCpdUrl.Location = new System.Drawing.Point(289, 151);
            this.labelCpdUrl.Name = "labelCpdUrl";
            this.labelCpdUrl.Size = new System.Drawing.Size(23, 13);
            this.labelCpdUrl.TabIndex = 30;
            this.labelCpdUrl.Text = "Url:";
            // 
            // labelUpdateUrl
            // 
            this.labelUpdateUrl.AutoSize = true;
            this.labelUpdateUrl.Location = new System.Drawing.Point(289, 179);
            this.labelUpdateUrl.Name = "labelUpdateUrl";
            this.labelUpdateUrl.Size = new System.Drawing.Size(23, 13);
            this.labelUpdateUrl.TabIndex = 31;
            this.labelUpdateUrl.Text = "Url:";
            // 
            // labelNtp1Url
            // 
            this.labelNtp1Url.AutoSize = true;
            this.labelNtp1Url.Location = new System.Drawing.Point(289, 206);
            this.labelNtp1Url.Name = "labelNtp1Url";
            this.labelNtp1Url.Size = new System.Drawing.Size(23, 13);
            this.labelNtp1Url.TabIndex = 32;
            this.labelNtp1Url.Text = "Url:";
            // 
            // labelNtp2Url
            // 
            this.labelNtp2Url.AutoSize = true;
            this.labelNtp2Url.Location = new System.Drawing.Point(289, 230);
            this.labelNtp2Url.Name = "labelNtp2Url";
            this.labelNtp2Url.Size = new System.Drawing.Size(23, 13);
            this.labelNtp2Url.TabIndex = 33;
            this.labelNtp2Url.Text = "Url:";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 317);
            this.Controls.Add(this.labelNtp2Url);
            this.Controls.Add(this.labelNtp1Url);
            this.Controls.Add(this.labelUpdateUrl);
            this.Controls.Add(this.labelCpdUrl);
            this.Controls.Add(this.labelEventHubUrl);
            this.Controls.Add(this.labelWebApiUrl);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.labelEventHub2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonGetNTP);
            this.Controls.Add(this.labelTimeNTP2);
            this.Controls.Add(this.labelTimeNTP1);
            this.Controls.Add(this.labelNTP2);
            this.Controls.Add(this.labelNTP1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonALL);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.labelUpdate);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.labelCPD);
            this.Controls.Add(this.buttonCPD);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelEventHub1);
            this.Controls.Add(this.buttonEventHub);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelWebApi);
            this.Controls.Add(this.buttonWebApi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.Text = "LANMEZO-UPOS ServersConnectionTester";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonWebApi;
        private System.Windows.Forms.Label labelWebApi;
        private System.Windows.Forms.Label labelEventHub1;
        private System.Windows.Forms.Button buttonEventHub;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelCPD;
        private System.Windows.Forms.Button buttonCPD;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelUpdate;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonALL;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelNTP1;
        private System.Windows.Forms.Label labelNTP2;
        private System.Windows.Forms.Label labelTimeNTP1;
        private System.Windows.Forms.Label labelTimeNTP2;
        private System.Windows.Forms.Button buttonGetNTP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelEventHub2;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelWebApiUrl;
        private System.Windows.Forms.Label labelEventHubUrl;
        private System.Windows.Forms.Label labelCpdUrl;
        private System.Windows.Forms.Label labelUpdateUrl;
        private System.Windows.Forms.Label labelNtp1Url;
        private System.Windows.Forms.Label labelNtp2Url;
    }
}
