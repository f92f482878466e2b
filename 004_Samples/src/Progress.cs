using System;
using System.Drawing;
using System.Windows.Forms;
using PDFTech;

// The progress window shown while a PDFDocument is created (TextToPDF) or
// imports HTML/XML (TormeDor). It is declared in the global namespace so that
// both programs find it under the name Progress, ahead of System.Progress<T>.
public class Progress : System.Windows.Forms.Form
{
	public Button button1;
	public Label label1;
	public Label label2;
	public ProgressBar progressBar1;
	public PDFDocument doc;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	public Progress()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.progressBar1 = new System.Windows.Forms.ProgressBar();
		this.button1 = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(12, 12);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(140, 13);
		this.label1.TabIndex = 0;
		this.label1.Text = "Creating the PDF document...";
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(12, 32);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(296, 13);
		this.label2.TabIndex = 1;
		this.label2.Text = "";
		// 
		// progressBar1
		// 
		this.progressBar1.Location = new System.Drawing.Point(12, 52);
		this.progressBar1.Minimum = 0;
		this.progressBar1.Maximum = 100;
		this.progressBar1.Name = "progressBar1";
		this.progressBar1.Size = new System.Drawing.Size(296, 20);
		this.progressBar1.TabIndex = 2;
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(233, 82);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(75, 23);
		this.button1.TabIndex = 3;
		this.button1.Text = "&Cancel";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(this.button1_Click);
		// 
		// Progress
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(320, 117);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.progressBar1);
		this.Controls.Add(this.button1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Progress";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Progress";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	// Cancel: aborts the document being created, then closes.
	private void button1_Click(object sender, EventArgs e)
	{
		if (doc != null)
			doc.Aborted = true;
		Close();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
