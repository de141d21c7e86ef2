using System.Drawing;
using System.Windows.Forms;

namespace PowerPointCtrl2 {
  public partial class Form1 : Form {
    private TabControl tabControl1;
    private TabPage setupPage;
    private TabPage controlPage;
    private Label label1;
    private TextBox dsUrl;
    private ListBox synchronizedServices;
    private ListBox availableServices;
    private Button searchButton;
    private Button moveLeft;
    private Button moveRight;
    private Label label3;
    private Label label2;
    private Button startButton;
    private Button stopButton;
    private Button previousButton;
    private Button nextButton;
    private ContextMenu avServMenu;
    private MenuItem menuItem1;
    private ContextMenu synServMenu;
    private MenuItem menuItem2;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.tabControl1 = new TabControl();
      this.setupPage = new TabPage();
      this.label3 = new Label();
      this.label2 = new Label();
      this.moveLeft = new Button();
      this.moveRight = new Button();
      this.synchronizedServices = new ListBox();
      this.synServMenu = new ContextMenu();
      this.menuItem2 = new MenuItem();
      this.availableServices = new ListBox();
      this.avServMenu = new ContextMenu();
      this.menuItem1 = new MenuItem();
      this.searchButton = new Button();
      this.dsUrl = new TextBox();
      this.label1 = new Label();
      this.controlPage = new TabPage();
      this.stopButton = new Button();
      this.previousButton = new Button();
      this.nextButton = new Button();
      this.startButton = new Button();
      this.tabControl1.SuspendLayout();
      this.setupPage.SuspendLayout();
      this.controlPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.setupPage);
      this.tabControl1.Controls.Add(this.controlPage);
      this.tabControl1.Location = new Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new Size(240, 268);
      this.tabControl1.TabIndex = 0;
      // 
      // setupPage
      // 
      this.setupPage.Controls.Add(this.label3);
      this.setupPage.Controls.Add(this.label2);
      this.setupPage.Controls.Add(this.moveLeft);
      this.setupPage.Controls.Add(this.moveRight);
      this.setupPage.Controls.Add(this.synchronizedServices);
      this.setupPage.Controls.Add(this.availableServices);
      this.setupPage.Controls.Add(this.searchButton);
      this.setupPage.Controls.Add(this.dsUrl);
      this.setupPage.Controls.Add(this.label1);
      this.setupPage.Location = new Point(0, 0);
      this.setupPage.Name = "setupPage";
      this.setupPage.Size = new Size(240, 245);
      this.setupPage.Text = "Setup";
      // 
      // label3
      // 
      this.label3.Location = new Point(140, 101);
      this.label3.Name = "label3";
      this.label3.Size = new Size(100, 29);
      this.label3.Text = "Synchronized services:";
      // 
      // label2
      // 
      this.label2.Location = new Point(0, 101);
      this.label2.Name = "label2";
      this.label2.Size = new Size(100, 29);
      this.label2.Text = "Available services:";
      // 
      // moveLeft
      // 
      this.moveLeft.Location = new Point(104, 201);
      this.moveLeft.Name = "moveLeft";
      this.moveLeft.Size = new Size(30, 30);
      this.moveLeft.TabIndex = 6;
      this.moveLeft.Text = "<";
      this.moveLeft.Click += new System.EventHandler(this.moveLeft_Click);
      // 
      // moveRight
      // 
      this.moveRight.Location = new Point(104, 156);
      this.moveRight.Name = "moveRight";
      this.moveRight.Size = new Size(30, 30);
      this.moveRight.TabIndex = 5;
      this.moveRight.Text = ">";
      this.moveRight.Click += new System.EventHandler(this.moveRight_Click);
      // 
      // synchronizedServices
      // 
      this.synchronizedServices.ContextMenu = this.synServMenu;
      this.synchronizedServices.Location = new Point(140, 142);
      this.synchronizedServices.Name = "synchronizedServices";
      this.synchronizedServices.Size = new Size(100, 100);
      this.synchronizedServices.TabIndex = 4;
      // 
      // synServMenu
      // 
      this.synServMenu.MenuItems.Add(this.menuItem2);
      // 
      // menuItem2
      // 
      this.menuItem2.Text = "Full url";
      this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
      // 
      // availableServices
      // 
      this.availableServices.ContextMenu = this.avServMenu;
      this.availableServices.Location = new Point(0, 142);
      this.availableServices.Name = "availableServices";
      this.availableServices.Size = new Size(100, 100);
      this.availableServices.TabIndex = 3;
      // 
      // avServMenu
      // 
      this.avServMenu.MenuItems.Add(this.menuItem1);
      // 
      // menuItem1
      // 
      this.menuItem1.Text = "Full url";
      this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
      // 
      // searchButton
      // 
      this.searchButton.Location = new Point(0, 50);
      this.searchButton.Name = "searchButton";
      this.searchButton.Size = new Size(240, 45);
      this.searchButton.TabIndex = 2;
      this.searchButton.Text = "Search";
      this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
      // 
      // dsUrl
      // 
      this.dsUrl.Location = new Point(3, 23);
      this.dsUrl.Name = "dsUrl";
      this.dsUrl.Size = new Size(230, 21);
      this.dsUrl.TabIndex = 1;
      this.dsUrl.Text = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService";
      // 
      // label1
      // 
      this.label1.Location = new Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new Size(127, 20);
      this.label1.Text = "Discovery Service Url:";
      // 
      // controlPage
      // 
      this.controlPage.Controls.Add(this.stopButton);
      this.controlPage.Controls.Add(this.previousButton);
      this.controlPage.Controls.Add(this.nextButton);
      this.controlPage.Controls.Add(this.startButton);
      this.controlPage.Location = new Point(0, 0);
      this.controlPage.Name = "controlPage";
      this.controlPage.Size = new Size(232, 242);
      this.controlPage.Text = "Control";
      // 
      // stopButton
      // 
      this.stopButton.Location = new Point(60, 168);
      this.stopButton.Name = "stopButton";
      this.stopButton.Size = new Size(112, 54);
      this.stopButton.TabIndex = 3;
      this.stopButton.Text = "Stop slideshow";
      this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
      // 
      // previousButton
      // 
      this.previousButton.Location = new Point(15, 95);
      this.previousButton.Name = "previousButton";
      this.previousButton.Size = new Size(84, 54);
      this.previousButton.TabIndex = 2;
      this.previousButton.Text = "< Previous";
      this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
      // 
      // nextButton
      // 
      this.nextButton.Location = new Point(142, 95);
      this.nextButton.Name = "nextButton";
      this.nextButton.Size = new Size(84, 54);
      this.nextButton.TabIndex = 1;
      this.nextButton.Text = "Next >";
      this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
      // 
      // startButton
      // 
      this.startButton.Location = new Point(60, 23);
      this.startButton.Name = "startButton";
      this.startButton.Size = new Size(112, 54);
      this.startButton.TabIndex = 0;
      this.startButton.Text = "Start slideshow";
      this.startButton.Click += new System.EventHandler(this.startButton_Click);
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size(240, 294);
      this.Controls.Add(this.tabControl1);
      this.MinimizeBox = false;
      this.Name = "Form1";
      this.Text = "Shared PPT Control";
      this.tabControl1.ResumeLayout(false);
      this.setupPage.ResumeLayout(false);
      this.controlPage.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components = null;
  }
}
