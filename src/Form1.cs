using System;
using System.Windows.Forms;
using System.Drawing;

namespace UPAN_WIN
{
    public class Form1 : Form
    {
        private SerialCOM command_sender;
        // ---------------------------------
        // Объявление элементов интерфейса
        // ---------------------------------
        private TextBox tbCommand;        // Поле ввода команд
        private Button btSend;           // Кнопка отправки
        private RichTextBox rtbLogger;   // Область логов
        #region WinForms Designer

        /*
         * Метод генерируется автоматически при помощи 
         * конструктора форм Windows. Он предназначен для 
         * автоматического создания объектов формы. 
         * Его можно пополнять, например, дополнительными 
         * параметрами конфигурации элементов, но можно и 
         * оставить как есть.
         */
        private void InitializeComponent()
        {
            this.tbCommand = new System.Windows.Forms.TextBox();
            this.btSend = new System.Windows.Forms.Button();
            this.rtbLogger = new System.Windows.Forms.RichTextBox();
            this.btClear = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbCommand
            // 
            this.tbCommand.Location = new System.Drawing.Point(28, 33);
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.Size = new System.Drawing.Size(263, 22);
            this.tbCommand.TabIndex = 0;
            // 
            // btSend
            // 
            this.btSend.Location = new System.Drawing.Point(326, 23);
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(113, 32);
            this.btSend.TabIndex = 1;
            this.btSend.Text = "Send";
            this.btSend.UseVisualStyleBackColor = true;
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // rtbLogger
            // 
            this.rtbLogger.Location = new System.Drawing.Point(29, 129);
            this.rtbLogger.Name = "rtbLogger";
            this.rtbLogger.Size = new System.Drawing.Size(409, 128);
            this.rtbLogger.TabIndex = 2;
            this.rtbLogger.Text = "";
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(325, 275);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(113, 32);
            this.btClear.TabIndex = 3;
            this.btClear.Text = "Clear";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(28, 275);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(113, 32);
            this.button1.TabIndex = 4;
            this.button1.Text = "Clear";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(158, 275);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(113, 32);
            this.button2.TabIndex = 5;
            this.button2.Text = "Clear";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 331);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.rtbLogger);
            this.Controls.Add(this.btSend);
            this.Controls.Add(this.tbCommand);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Button btClear;
        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private Button button2;

        #endregion

        public Form1()
        {
            InitializeComponent();

            // The sender keeps this form to report through AddMessage, so it is created only after
            // InitializeComponent has built rtbLogger.
            command_sender = new SerialCOM(this);
        }

        private void btSend_Click(Object sender, EventArgs e)
        {
            // Surrounding spaces are trimmed because they are not in the code table and would
            // otherwise go out as zero bytes.
            command_sender.SendCommand(tbCommand.Text.Trim());
        }

        /*
         * Добавляет строку в область логов. Вызывается из SendCommand 
         * после передачи данных или при ошибке.
         */
        public void AddMessage(String message)
        {
            // Called on the UI thread from the Send click path. Each message ends with CRLF so
            // entries stay on separate lines.
            rtbLogger.AppendText(message + "\r\n");
        }

        private void btClear_Click(Object sender, EventArgs e)
        {
            rtbLogger.Clear();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Each click opens a new independent window, and this form neither tracks nor closes
            // it.
            CustomForm customForm = new CustomForm();
            customForm.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Each click builds a new StartForm, and the program still ends when the form passed
            // to Application.Run closes.
            StartForm startForm = new StartForm();
            startForm.Show();
        }

        /*
         * Метод из WinForms
         * -----------------
         * Освобождает ресурсы, занятые компонентами формы.
         */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
