namespace stockChartUser
{
    public partial class FormNew950212
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem217;
        private System.Windows.Forms.MenuItem menuItem223;
        private System.Windows.Forms.MenuItem menuItem60;
        private System.Windows.Forms.MenuItem menuItem63;
        private System.Windows.Forms.MenuItem menuItem26;
        private System.Windows.Forms.MenuItem menuItem27;
        private System.Windows.Forms.MenuItem menuItem28;
        private System.Windows.Forms.MenuItem menuItem29;
        private System.Windows.Forms.MenuItem menuItem35;
        private System.Windows.Forms.MenuItem menuItem70;
        private System.Windows.Forms.MenuItem menuItem72;
        private System.Windows.Forms.MenuItem menuItem74;
        private System.Windows.Forms.MenuItem menuItem75;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem36;
        private System.Windows.Forms.MenuItem menuItem37;
        private System.Windows.Forms.MenuItem menuItem38;
        private System.Windows.Forms.MenuItem menuItem39;
        private System.Windows.Forms.MenuItem menuItem40;
        private System.Windows.Forms.MenuItem menuItem41;
        private System.Windows.Forms.MenuItem menuItem42;
        private System.Windows.Forms.MenuItem menuItem43;
        private System.Windows.Forms.MenuItem menuItem73;
        private System.Windows.Forms.MenuItem menuItem44;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem22;
        private System.Windows.Forms.MenuItem menuItem23;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem431;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem34;
        private System.Windows.Forms.MenuItem menuItem32;
        private System.Windows.Forms.MenuItem menuItem33;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem17;
        private System.Windows.Forms.MenuItem menuItem18;
        private System.Windows.Forms.MenuItem menuItem19;
        private System.Windows.Forms.MenuItem menuItem20;
        private System.Windows.Forms.MenuItem menuItem169;
        private System.Windows.Forms.MenuItem menuItem170;
        private System.Windows.Forms.MenuItem menuItem171;
        private System.Windows.Forms.MenuItem menuItem172;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem24;
        private System.Windows.Forms.MenuItem menuItem123;
        private System.Windows.Forms.MenuItem menuItem227;
        private System.Windows.Forms.MenuItem menuItem228;
        private System.Windows.Forms.MenuItem menuItem229;
        private System.Windows.Forms.MenuItem menuItem230;
        private System.Windows.Forms.MenuItem menuItem231;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem154;
        private System.Windows.Forms.MenuItem menuItem79;
        private System.Windows.Forms.MenuItem menuItem248;
        private System.Windows.Forms.MenuItem menuItem249;
        private System.Windows.Forms.MenuItem menuItem25;
        private System.Windows.Forms.MenuItem menuItem179;
        private System.Windows.Forms.MenuItem menuItem180;
        private System.Windows.Forms.MenuItem menuItem181;
        private System.Windows.Forms.MenuItem menuItem182;
        private System.Windows.Forms.MenuItem menuItem30;
        private System.Windows.Forms.MenuItem menuItem212;
        private System.Windows.Forms.MenuItem menuItem213;
        private System.Windows.Forms.MenuItem menuItem16;
        private System.Windows.Forms.MenuItem menuItem216;
        private System.Windows.Forms.MenuItem menuItem241;
        private System.Windows.Forms.MenuItem menuItem242;
        private System.Windows.Forms.MenuItem menuItem64;
        private System.Windows.Forms.MenuItem menuItem240;
        private System.Windows.Forms.MenuItem menuItem232;
        private System.Windows.Forms.MenuItem menuItem340;
        private System.Windows.Forms.MenuItem menuItem175;
        private System.Windows.Forms.MenuItem menuItem434;
        private System.Windows.Forms.MenuItem menuItem440;
        private System.Windows.Forms.MenuItem menuItem441;
        private System.Windows.Forms.MenuItem menuItem389;
        private System.Windows.Forms.MenuItem menuItem31;
        private System.Windows.Forms.MenuItem menuItem354;
        private System.Windows.Forms.MenuItem menuItem355;
        private System.Windows.Forms.MenuItem menuItem82;
        private System.Windows.Forms.MenuItem menuItem45;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem234;
        private System.Windows.Forms.MenuItem menuItem46;
        private System.Windows.Forms.MenuItem menuItem236;
        private System.Windows.Forms.MenuItem menuItem237;
        private System.Windows.Forms.MenuItem menuItem238;
        private System.Windows.Forms.MenuItem menuItem239;
        private System.Windows.Forms.MenuItem menuItem50;
        private System.Windows.Forms.MenuItem menuItem183;
        private System.Windows.Forms.MenuItem menuItem51;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem menuItem13;
        private System.Windows.Forms.MenuItem menuItem14;
        private System.Windows.Forms.MenuItem menuItem15;
        private System.Windows.Forms.MenuItem menuItem47;
        private System.Windows.Forms.MenuItem menuItem48;
        private System.Windows.Forms.MenuItem menuItem49;
        private System.Windows.Forms.MenuItem menuItem52;
        private System.Windows.Forms.MenuItem menuItem53;
        private System.Windows.Forms.MenuItem menuItem54;
        private System.Windows.Forms.MenuItem menuItem55;
        private System.Windows.Forms.MenuItem menuItem56;
        private System.Windows.Forms.MenuItem menuItem57;
        private System.Windows.Forms.MenuItem menuItem88;
        private System.Windows.Forms.MenuItem menuItem89;
        private System.Windows.Forms.MenuItem menuItem90;
        private System.Windows.Forms.MenuItem menuItem91;
        private System.Windows.Forms.MenuItem menuItem102;
        private System.Windows.Forms.MenuItem menuItem103;
        private System.Windows.Forms.MenuItem menuItem106;
        private System.Windows.Forms.MenuItem menuItem107;
        private System.Windows.Forms.MenuItem menuItem108;
        private System.Windows.Forms.MenuItem menuItem109;
        private System.Windows.Forms.MenuItem menuItem121;
        private System.Windows.Forms.MenuItem menuItem122;
        private System.Windows.Forms.MenuItem menuItem133;
        private System.Windows.Forms.MenuItem menuItem134;
        private System.Windows.Forms.MenuItem menuItem135;
        private System.Windows.Forms.MenuItem menuItem136;
        private System.Windows.Forms.MenuItem menuItem139;
        private System.Windows.Forms.MenuItem menuItem140;
        private System.Windows.Forms.MenuItem menuItem58;
        private System.Windows.Forms.MenuItem menuItem185;
        private System.Windows.Forms.MenuItem menuItem186;
        private System.Windows.Forms.MenuItem menuItem187;
        private System.Windows.Forms.MenuItem menuItem188;
        private System.Windows.Forms.MenuItem menuItem189;
        private System.Windows.Forms.MenuItem menuItem190;
        private System.Windows.Forms.MenuItem menuItem191;
        private System.Windows.Forms.MenuItem menuItem192;
        private System.Windows.Forms.MenuItem menuItem193;
        private System.Windows.Forms.MenuItem menuItem194;
        private System.Windows.Forms.MenuItem menuItem195;
        private System.Windows.Forms.MenuItem menuItem196;
        private System.Windows.Forms.MenuItem menuItem197;
        private System.Windows.Forms.MenuItem menuItem198;
        private System.Windows.Forms.MenuItem menuItem199;
        private System.Windows.Forms.MenuItem menuItem200;
        private System.Windows.Forms.MenuItem menuItem201;
        private System.Windows.Forms.MenuItem menuItem202;
        private System.Windows.Forms.MenuItem menuItem203;
        private System.Windows.Forms.MenuItem menuItem204;
        private System.Windows.Forms.MenuItem menuItem59;
        private System.Windows.Forms.MenuItem menuItem206;
        private System.Windows.Forms.MenuItem menuItem207;
        private System.Windows.Forms.MenuItem menuItem208;
        private System.Windows.Forms.MenuItem menuItem61;
        private System.Windows.Forms.MenuItem menuItem166;
        private System.Windows.Forms.MenuItem menuItem161;
        private System.Windows.Forms.MenuItem menuItem162;
        private System.Windows.Forms.MenuItem menuItem163;
        private System.Windows.Forms.MenuItem menuItem62;
        private System.Windows.Forms.MenuItem menuItem167;
        private System.Windows.Forms.MenuItem menuItem176;
        private System.Windows.Forms.MenuItem menuItem177;
        private System.Windows.Forms.MenuItem menuItem168;
        private System.Windows.Forms.MenuItem menuItem178;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem218;
        private System.Windows.Forms.MenuItem menuItem219;
        private System.Windows.Forms.MenuItem menuItem220;
        private System.Windows.Forms.MenuItem menuItem221;
        private System.Windows.Forms.MenuItem menuItem65;
        private System.Windows.Forms.MenuItem menuItem210;
        private System.Windows.Forms.MenuItem menuItem225;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.ToolBarButton toolBarButton4;
        private System.Windows.Forms.ToolBarButton toolBarButton5;
        private System.Windows.Forms.ToolBarButton toolBarButton6;
        private System.Windows.Forms.ToolBarButton toolBarButton7;
        private System.Windows.Forms.ToolBarButton toolBarButton8;
        private System.Windows.Forms.ToolBarButton toolBarButton9;
        private System.Windows.Forms.ToolBarButton toolBarButton10;
        private System.Windows.Forms.ToolBarButton toolBarButton11;
        private System.Windows.Forms.ToolBarButton toolBarButton12;
        private System.Windows.Forms.ToolBarButton toolBarButton13;
        private System.Windows.Forms.ToolBarButton toolBarButton14;
        private System.Windows.Forms.ToolBarButton toolBarButton15;
        private System.Windows.Forms.ToolBarButton toolBarButton16;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Label label202;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.Label label201;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.Label label210;
        private System.Windows.Forms.Label label203;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.Label label213;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.Timer timer2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem217 = new System.Windows.Forms.MenuItem();
            this.menuItem223 = new System.Windows.Forms.MenuItem();
            this.menuItem60 = new System.Windows.Forms.MenuItem();
            this.menuItem63 = new System.Windows.Forms.MenuItem();
            this.menuItem26 = new System.Windows.Forms.MenuItem();
            this.menuItem27 = new System.Windows.Forms.MenuItem();
            this.menuItem28 = new System.Windows.Forms.MenuItem();
            this.menuItem29 = new System.Windows.Forms.MenuItem();
            this.menuItem35 = new System.Windows.Forms.MenuItem();
            this.menuItem70 = new System.Windows.Forms.MenuItem();
            this.menuItem72 = new System.Windows.Forms.MenuItem();
            this.menuItem74 = new System.Windows.Forms.MenuItem();
            this.menuItem75 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem36 = new System.Windows.Forms.MenuItem();
            this.menuItem37 = new System.Windows.Forms.MenuItem();
            this.menuItem38 = new System.Windows.Forms.MenuItem();
            this.menuItem39 = new System.Windows.Forms.MenuItem();
            this.menuItem40 = new System.Windows.Forms.MenuItem();
            this.menuItem41 = new System.Windows.Forms.MenuItem();
            this.menuItem42 = new System.Windows.Forms.MenuItem();
            this.menuItem43 = new System.Windows.Forms.MenuItem();
            this.menuItem73 = new System.Windows.Forms.MenuItem();
            this.menuItem44 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem22 = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem431 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem34 = new System.Windows.Forms.MenuItem();
            this.menuItem32 = new System.Windows.Forms.MenuItem();
            this.menuItem33 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItem169 = new System.Windows.Forms.MenuItem();
            this.menuItem170 = new System.Windows.Forms.MenuItem();
            this.menuItem171 = new System.Windows.Forms.MenuItem();
            this.menuItem172 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem24 = new System.Windows.Forms.MenuItem();
            this.menuItem123 = new System.Windows.Forms.MenuItem();
            this.menuItem227 = new System.Windows.Forms.MenuItem();
            this.menuItem228 = new System.Windows.Forms.MenuItem();
            this.menuItem229 = new System.Windows.Forms.MenuItem();
            this.menuItem230 = new System.Windows.Forms.MenuItem();
            this.menuItem231 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem154 = new System.Windows.Forms.MenuItem();
            this.menuItem79 = new System.Windows.Forms.MenuItem();
            this.menuItem248 = new System.Windows.Forms.MenuItem();
            this.menuItem249 = new System.Windows.Forms.MenuItem();
            this.menuItem25 = new System.Windows.Forms.MenuItem();
            this.menuItem179 = new System.Windows.Forms.MenuItem();
            this.menuItem180 = new System.Windows.Forms.MenuItem();
            this.menuItem181 = new System.Windows.Forms.MenuItem();
            this.menuItem182 = new System.Windows.Forms.MenuItem();
            this.menuItem30 = new System.Windows.Forms.MenuItem();
            this.menuItem212 = new System.Windows.Forms.MenuItem();
            this.menuItem213 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.menuItem216 = new System.Windows.Forms.MenuItem();
            this.menuItem241 = new System.Windows.Forms.MenuItem();
            this.menuItem242 = new System.Windows.Forms.MenuItem();
            this.menuItem64 = new System.Windows.Forms.MenuItem();
            this.menuItem240 = new System.Windows.Forms.MenuItem();
            this.menuItem232 = new System.Windows.Forms.MenuItem();
            this.menuItem340 = new System.Windows.Forms.MenuItem();
            this.menuItem175 = new System.Windows.Forms.MenuItem();
            this.menuItem434 = new System.Windows.Forms.MenuItem();
            this.menuItem440 = new System.Windows.Forms.MenuItem();
            this.menuItem441 = new System.Windows.Forms.MenuItem();
            this.menuItem389 = new System.Windows.Forms.MenuItem();
            this.menuItem31 = new System.Windows.Forms.MenuItem();
            this.menuItem354 = new System.Windows.Forms.MenuItem();
            this.menuItem355 = new System.Windows.Forms.MenuItem();
            this.menuItem82 = new System.Windows.Forms.MenuItem();
            this.menuItem45 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem234 = new System.Windows.Forms.MenuItem();
            this.menuItem46 = new System.Windows.Forms.MenuItem();
            this.menuItem236 = new System.Windows.Forms.MenuItem();
            this.menuItem237 = new System.Windows.Forms.MenuItem();
            this.menuItem238 = new System.Windows.Forms.MenuItem();
            this.menuItem239 = new System.Windows.Forms.MenuItem();
            this.menuItem50 = new System.Windows.Forms.MenuItem();
            this.menuItem183 = new System.Windows.Forms.MenuItem();
            this.menuItem51 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.menuItem47 = new System.Windows.Forms.MenuItem();
            this.menuItem48 = new System.Windows.Forms.MenuItem();
            this.menuItem49 = new System.Windows.Forms.MenuItem();
            this.menuItem52 = new System.Windows.Forms.MenuItem();
            this.menuItem53 = new System.Windows.Forms.MenuItem();
            this.menuItem54 = new System.Windows.Forms.MenuItem();
            this.menuItem55 = new System.Windows.Forms.MenuItem();
            this.menuItem56 = new System.Windows.Forms.MenuItem();
            this.menuItem57 = new System.Windows.Forms.MenuItem();
            this.menuItem88 = new System.Windows.Forms.MenuItem();
            this.menuItem89 = new System.Windows.Forms.MenuItem();
            this.menuItem90 = new System.Windows.Forms.MenuItem();
            this.menuItem91 = new System.Windows.Forms.MenuItem();
            this.menuItem102 = new System.Windows.Forms.MenuItem();
            this.menuItem103 = new System.Windows.Forms.MenuItem();
            this.menuItem106 = new System.Windows.Forms.MenuItem();
            this.menuItem107 = new System.Windows.Forms.MenuItem();
            this.menuItem108 = new System.Windows.Forms.MenuItem();
            this.menuItem109 = new System.Windows.Forms.MenuItem();
            this.menuItem121 = new System.Windows.Forms.MenuItem();
            this.menuItem122 = new System.Windows.Forms.MenuItem();
            this.menuItem133 = new System.Windows.Forms.MenuItem();
            this.menuItem134 = new System.Windows.Forms.MenuItem();
            this.menuItem135 = new System.Windows.Forms.MenuItem();
            this.menuItem136 = new System.Windows.Forms.MenuItem();
            this.menuItem139 = new System.Windows.Forms.MenuItem();
            this.menuItem140 = new System.Windows.Forms.MenuItem();
            this.menuItem58 = new System.Windows.Forms.MenuItem();
            this.menuItem185 = new System.Windows.Forms.MenuItem();
            this.menuItem186 = new System.Windows.Forms.MenuItem();
            this.menuItem187 = new System.Windows.Forms.MenuItem();
            this.menuItem188 = new System.Windows.Forms.MenuItem();
            this.menuItem189 = new System.Windows.Forms.MenuItem();
            this.menuItem190 = new System.Windows.Forms.MenuItem();
            this.menuItem191 = new System.Windows.Forms.MenuItem();
            this.menuItem192 = new System.Windows.Forms.MenuItem();
            this.menuItem193 = new System.Windows.Forms.MenuItem();
            this.menuItem194 = new System.Windows.Forms.MenuItem();
            this.menuItem195 = new System.Windows.Forms.MenuItem();
            this.menuItem196 = new System.Windows.Forms.MenuItem();
            this.menuItem197 = new System.Windows.Forms.MenuItem();
            this.menuItem198 = new System.Windows.Forms.MenuItem();
            this.menuItem199 = new System.Windows.Forms.MenuItem();
            this.menuItem200 = new System.Windows.Forms.MenuItem();
            this.menuItem201 = new System.Windows.Forms.MenuItem();
            this.menuItem202 = new System.Windows.Forms.MenuItem();
            this.menuItem203 = new System.Windows.Forms.MenuItem();
            this.menuItem204 = new System.Windows.Forms.MenuItem();
            this.menuItem59 = new System.Windows.Forms.MenuItem();
            this.menuItem206 = new System.Windows.Forms.MenuItem();
            this.menuItem207 = new System.Windows.Forms.MenuItem();
            this.menuItem208 = new System.Windows.Forms.MenuItem();
            this.menuItem61 = new System.Windows.Forms.MenuItem();
            this.menuItem166 = new System.Windows.Forms.MenuItem();
            this.menuItem161 = new System.Windows.Forms.MenuItem();
            this.menuItem162 = new System.Windows.Forms.MenuItem();
            this.menuItem163 = new System.Windows.Forms.MenuItem();
            this.menuItem62 = new System.Windows.Forms.MenuItem();
            this.menuItem167 = new System.Windows.Forms.MenuItem();
            this.menuItem176 = new System.Windows.Forms.MenuItem();
            this.menuItem177 = new System.Windows.Forms.MenuItem();
            this.menuItem168 = new System.Windows.Forms.MenuItem();
            this.menuItem178 = new System.Windows.Forms.MenuItem();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem218 = new System.Windows.Forms.MenuItem();
            this.menuItem219 = new System.Windows.Forms.MenuItem();
            this.menuItem220 = new System.Windows.Forms.MenuItem();
            this.menuItem221 = new System.Windows.Forms.MenuItem();
            this.menuItem65 = new System.Windows.Forms.MenuItem();
            this.menuItem210 = new System.Windows.Forms.MenuItem();
            this.menuItem225 = new System.Windows.Forms.MenuItem();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton12 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton13 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton14 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton15 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton16 = new System.Windows.Forms.ToolBarButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label178 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label179 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label180 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label181 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label182 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label130 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label198 = new System.Windows.Forms.Label();
            this.label196 = new System.Windows.Forms.Label();
            this.label199 = new System.Windows.Forms.Label();
            this.label197 = new System.Windows.Forms.Label();
            this.label190 = new System.Windows.Forms.Label();
            this.label187 = new System.Windows.Forms.Label();
            this.label185 = new System.Windows.Forms.Label();
            this.label184 = new System.Windows.Forms.Label();
            this.label194 = new System.Windows.Forms.Label();
            this.label202 = new System.Windows.Forms.Label();
            this.label191 = new System.Windows.Forms.Label();
            this.label192 = new System.Windows.Forms.Label();
            this.label193 = new System.Windows.Forms.Label();
            this.label204 = new System.Windows.Forms.Label();
            this.label200 = new System.Windows.Forms.Label();
            this.label206 = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.label208 = new System.Windows.Forms.Label();
            this.label201 = new System.Windows.Forms.Label();
            this.label205 = new System.Windows.Forms.Label();
            this.label209 = new System.Windows.Forms.Label();
            this.label210 = new System.Windows.Forms.Label();
            this.label203 = new System.Windows.Forms.Label();
            this.label211 = new System.Windows.Forms.Label();
            this.label212 = new System.Windows.Forms.Label();
            this.label213 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label183 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label89 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.groupBox5.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem26,
            this.menuItem35,
            this.menuItem2,
            this.menuItem25,
            this.menuItem31,
            this.menuItem45,
            this.menuItem46,
            this.menuItem58,
            this.menuItem61});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem217,
            this.menuItem223,
            this.menuItem60,
            this.menuItem63});
            this.menuItem1.Text = "檔案";
            // 
            // menuItem217
            // 
            this.menuItem217.Index = 0;
            this.menuItem217.Text = "開新視窗";
            this.menuItem217.Click += new System.EventHandler(this.menuItem217_Click);
            // 
            // menuItem223
            // 
            this.menuItem223.Index = 1;
            this.menuItem223.Text = "視窗大小 1024x768";
            this.menuItem223.Click += new System.EventHandler(this.menuItem223_Click);
            // 
            // menuItem60
            // 
            this.menuItem60.Index = 2;
            this.menuItem60.Text = "保留項目60";
            this.menuItem60.Visible = false;
            this.menuItem60.Click += new System.EventHandler(this.menuItem60_Click);
            // 
            // menuItem63
            // 
            this.menuItem63.Index = 3;
            this.menuItem63.Text = "保留項目63";
            this.menuItem63.Visible = false;
            this.menuItem63.Click += new System.EventHandler(this.menuItem63_Click);
            // 
            // menuItem26
            // 
            this.menuItem26.Index = 1;
            this.menuItem26.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem27,
            this.menuItem28,
            this.menuItem29});
            this.menuItem26.Text = "日線";
            // 
            // menuItem27
            // 
            this.menuItem27.Checked = true;
            this.menuItem27.Index = 0;
            this.menuItem27.RadioCheck = true;
            this.menuItem27.Text = "日線";
            this.menuItem27.Click += new System.EventHandler(this.menuItem27_Click);
            // 
            // menuItem28
            // 
            this.menuItem28.Index = 1;
            this.menuItem28.RadioCheck = true;
            this.menuItem28.Text = "週線";
            this.menuItem28.Click += new System.EventHandler(this.menuItem28_Click);
            // 
            // menuItem29
            // 
            this.menuItem29.Index = 2;
            this.menuItem29.RadioCheck = true;
            this.menuItem29.Text = "月線";
            this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
            // 
            // menuItem35
            // 
            this.menuItem35.Index = 2;
            this.menuItem35.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem70,
            this.menuItem72,
            this.menuItem74,
            this.menuItem75,
            this.menuItem5,
            this.menuItem36,
            this.menuItem37,
            this.menuItem38,
            this.menuItem39,
            this.menuItem40,
            this.menuItem41,
            this.menuItem42,
            this.menuItem43,
            this.menuItem73,
            this.menuItem44,
            this.menuItem6,
            this.menuItem22,
            this.menuItem23,
            this.menuItem7,
            this.menuItem431});
            this.menuItem35.Text = "分線";
            // 
            // menuItem70
            // 
            this.menuItem70.Index = 0;
            this.menuItem70.RadioCheck = true;
            this.menuItem70.Text = "1分線";
            this.menuItem70.Click += new System.EventHandler(this.menuItem70_Click);
            // 
            // menuItem72
            // 
            this.menuItem72.Index = 1;
            this.menuItem72.RadioCheck = true;
            this.menuItem72.Text = "2分線";
            this.menuItem72.Click += new System.EventHandler(this.menuItem72_Click);
            // 
            // menuItem74
            // 
            this.menuItem74.Index = 2;
            this.menuItem74.RadioCheck = true;
            this.menuItem74.Text = "3分線";
            this.menuItem74.Click += new System.EventHandler(this.menuItem74_Click);
            // 
            // menuItem75
            // 
            this.menuItem75.Index = 3;
            this.menuItem75.RadioCheck = true;
            this.menuItem75.Text = "4分線";
            this.menuItem75.Click += new System.EventHandler(this.menuItem75_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 4;
            this.menuItem5.Text = "-";
            // 
            // menuItem36
            // 
            this.menuItem36.Index = 5;
            this.menuItem36.RadioCheck = true;
            this.menuItem36.Text = "5分線";
            this.menuItem36.Click += new System.EventHandler(this.menuItem36_Click);
            // 
            // menuItem37
            // 
            this.menuItem37.Index = 6;
            this.menuItem37.RadioCheck = true;
            this.menuItem37.Text = "10分線";
            this.menuItem37.Click += new System.EventHandler(this.menuItem37_Click);
            // 
            // menuItem38
            // 
            this.menuItem38.Index = 7;
            this.menuItem38.RadioCheck = true;
            this.menuItem38.Text = "15分線";
            this.menuItem38.Click += new System.EventHandler(this.menuItem38_Click);
            // 
            // menuItem39
            // 
            this.menuItem39.Index = 8;
            this.menuItem39.RadioCheck = true;
            this.menuItem39.Text = "20分線";
            this.menuItem39.Click += new System.EventHandler(this.menuItem39_Click);
            // 
            // menuItem40
            // 
            this.menuItem40.Index = 9;
            this.menuItem40.RadioCheck = true;
            this.menuItem40.Text = "25分線";
            this.menuItem40.Click += new System.EventHandler(this.menuItem40_Click);
            // 
            // menuItem41
            // 
            this.menuItem41.Index = 10;
            this.menuItem41.RadioCheck = true;
            this.menuItem41.Text = "30分線";
            this.menuItem41.Click += new System.EventHandler(this.menuItem41_Click);
            // 
            // menuItem42
            // 
            this.menuItem42.Index = 11;
            this.menuItem42.RadioCheck = true;
            this.menuItem42.Text = "45分線";
            this.menuItem42.Click += new System.EventHandler(this.menuItem42_Click);
            // 
            // menuItem43
            // 
            this.menuItem43.Index = 12;
            this.menuItem43.RadioCheck = true;
            this.menuItem43.Text = "60分線";
            this.menuItem43.Click += new System.EventHandler(this.menuItem43_Click);
            // 
            // menuItem73
            // 
            this.menuItem73.Index = 13;
            this.menuItem73.RadioCheck = true;
            this.menuItem73.Text = "90分線";
            this.menuItem73.Click += new System.EventHandler(this.menuItem73_Click);
            // 
            // menuItem44
            // 
            this.menuItem44.Index = 14;
            this.menuItem44.RadioCheck = true;
            this.menuItem44.Text = "120分線";
            this.menuItem44.Click += new System.EventHandler(this.menuItem44_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 15;
            this.menuItem6.Text = "-";
            // 
            // menuItem22
            // 
            this.menuItem22.Checked = true;
            this.menuItem22.Index = 16;
            this.menuItem22.RadioCheck = true;
            this.menuItem22.Text = "5分資料：長期";
            this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
            // 
            // menuItem23
            // 
            this.menuItem23.Index = 17;
            this.menuItem23.RadioCheck = true;
            this.menuItem23.Text = "5分資料：近期";
            this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 18;
            this.menuItem7.Text = "-";
            // 
            // menuItem431
            // 
            this.menuItem431.Index = 19;
            this.menuItem431.Text = "各分線記住捲動位置";
            this.menuItem431.Click += new System.EventHandler(this.menuItem431_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem34,
            this.menuItem32,
            this.menuItem33,
            this.menuItem8,
            this.menuItem17,
            this.menuItem18,
            this.menuItem19,
            this.menuItem20,
            this.menuItem9,
            this.menuItem24,
            this.menuItem10,
            this.menuItem154,
            this.menuItem79,
            this.menuItem248,
            this.menuItem249});
            this.menuItem2.Text = "版面";
            // 
            // menuItem34
            // 
            this.menuItem34.Index = 0;
            this.menuItem34.RadioCheck = true;
            this.menuItem34.Text = "單圖";
            this.menuItem34.Click += new System.EventHandler(this.menuItem34_Click);
            // 
            // menuItem32
            // 
            this.menuItem32.Index = 1;
            this.menuItem32.RadioCheck = true;
            this.menuItem32.Text = "雙圖";
            this.menuItem32.Click += new System.EventHandler(this.menuItem32_Click);
            // 
            // menuItem33
            // 
            this.menuItem33.Checked = true;
            this.menuItem33.Index = 2;
            this.menuItem33.RadioCheck = true;
            this.menuItem33.Text = "三圖";
            this.menuItem33.Click += new System.EventHandler(this.menuItem33_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 3;
            this.menuItem8.Text = "-";
            // 
            // menuItem17
            // 
            this.menuItem17.Checked = true;
            this.menuItem17.Index = 4;
            this.menuItem17.RadioCheck = true;
            this.menuItem17.Text = "主圖：領先紅綠K線";
            this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 5;
            this.menuItem18.RadioCheck = true;
            this.menuItem18.Text = "主圖：力道K線";
            this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
            // 
            // menuItem19
            // 
            this.menuItem19.Index = 6;
            this.menuItem19.RadioCheck = true;
            this.menuItem19.Text = "主圖：K線";
            this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 7;
            this.menuItem20.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem169,
            this.menuItem170,
            this.menuItem171,
            this.menuItem172});
            this.menuItem20.Text = "多圖模式";
            // 
            // menuItem169
            // 
            this.menuItem169.Index = 0;
            this.menuItem169.Text = "K線＋力道K線（彩色）";
            this.menuItem169.Click += new System.EventHandler(this.menuItem169_Click);
            // 
            // menuItem170
            // 
            this.menuItem170.Index = 1;
            this.menuItem170.Text = "紅綠K線＋力道K線（彩色）";
            this.menuItem170.Click += new System.EventHandler(this.menuItem170_Click);
            // 
            // menuItem171
            // 
            this.menuItem171.Index = 2;
            this.menuItem171.Text = "K線＋力道K線（單色）";
            this.menuItem171.Click += new System.EventHandler(this.menuItem171_Click);
            // 
            // menuItem172
            // 
            this.menuItem172.Index = 3;
            this.menuItem172.Text = "紅綠K線＋力道K線（單色）";
            this.menuItem172.Click += new System.EventHandler(this.menuItem172_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 8;
            this.menuItem9.Text = "-";
            // 
            // menuItem24
            // 
            this.menuItem24.Index = 9;
            this.menuItem24.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem123,
            this.menuItem227,
            this.menuItem228,
            this.menuItem229,
            this.menuItem230,
            this.menuItem231});
            this.menuItem24.Text = "右側面板順序";
            // 
            // menuItem123
            // 
            this.menuItem123.Checked = true;
            this.menuItem123.Index = 0;
            this.menuItem123.RadioCheck = true;
            this.menuItem123.Text = "順序1";
            this.menuItem123.Click += new System.EventHandler(this.menuItem123_Click);
            // 
            // menuItem227
            // 
            this.menuItem227.Index = 1;
            this.menuItem227.RadioCheck = true;
            this.menuItem227.Text = "順序2";
            this.menuItem227.Click += new System.EventHandler(this.menuItem227_Click);
            // 
            // menuItem228
            // 
            this.menuItem228.Index = 2;
            this.menuItem228.RadioCheck = true;
            this.menuItem228.Text = "順序3";
            this.menuItem228.Click += new System.EventHandler(this.menuItem228_Click);
            // 
            // menuItem229
            // 
            this.menuItem229.Index = 3;
            this.menuItem229.RadioCheck = true;
            this.menuItem229.Text = "順序4";
            this.menuItem229.Click += new System.EventHandler(this.menuItem229_Click);
            // 
            // menuItem230
            // 
            this.menuItem230.Index = 4;
            this.menuItem230.RadioCheck = true;
            this.menuItem230.Text = "順序5";
            this.menuItem230.Click += new System.EventHandler(this.menuItem230_Click);
            // 
            // menuItem231
            // 
            this.menuItem231.Index = 5;
            this.menuItem231.RadioCheck = true;
            this.menuItem231.Text = "順序6";
            this.menuItem231.Click += new System.EventHandler(this.menuItem231_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 10;
            this.menuItem10.Text = "-";
            // 
            // menuItem154
            // 
            this.menuItem154.Checked = true;
            this.menuItem154.Index = 11;
            this.menuItem154.Text = "顯示成交量";
            this.menuItem154.Click += new System.EventHandler(this.menuItem154_Click);
            // 
            // menuItem79
            // 
            this.menuItem79.Index = 12;
            this.menuItem79.Text = "日期列留白";
            this.menuItem79.Click += new System.EventHandler(this.menuItem79_Click);
            // 
            // menuItem248
            // 
            this.menuItem248.Checked = true;
            this.menuItem248.Index = 13;
            this.menuItem248.Text = "水平格線";
            this.menuItem248.Click += new System.EventHandler(this.menuItem248_Click);
            // 
            // menuItem249
            // 
            this.menuItem249.Checked = true;
            this.menuItem249.Index = 14;
            this.menuItem249.Text = "垂直格線";
            this.menuItem249.Click += new System.EventHandler(this.menuItem249_Click);
            // 
            // menuItem25
            // 
            this.menuItem25.Index = 4;
            this.menuItem25.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem179,
            this.menuItem180,
            this.menuItem181,
            this.menuItem182,
            this.menuItem30,
            this.menuItem16,
            this.menuItem216,
            this.menuItem241,
            this.menuItem242,
            this.menuItem64,
            this.menuItem240,
            this.menuItem232,
            this.menuItem340,
            this.menuItem175,
            this.menuItem434,
            this.menuItem389});
            this.menuItem25.Text = "指標";
            // 
            // menuItem179
            // 
            this.menuItem179.Index = 0;
            this.menuItem179.Text = "顯示買賣訊號";
            this.menuItem179.Click += new System.EventHandler(this.menuItem179_Click);
            // 
            // menuItem180
            // 
            this.menuItem180.Index = 1;
            this.menuItem180.Text = "買賣訊號反向";
            this.menuItem180.Click += new System.EventHandler(this.menuItem180_Click);
            // 
            // menuItem181
            // 
            this.menuItem181.Index = 2;
            this.menuItem181.Text = "力道K線紅綠對調";
            this.menuItem181.Click += new System.EventHandler(this.menuItem181_Click);
            // 
            // menuItem182
            // 
            this.menuItem182.Index = 3;
            this.menuItem182.Text = "紅綠K線紅綠對調";
            this.menuItem182.Click += new System.EventHandler(this.menuItem182_Click);
            // 
            // menuItem30
            // 
            this.menuItem30.Index = 4;
            this.menuItem30.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem212,
            this.menuItem213});
            this.menuItem30.Text = "買賣訊號形狀";
            // 
            // menuItem212
            // 
            this.menuItem212.Checked = true;
            this.menuItem212.Index = 0;
            this.menuItem212.RadioCheck = true;
            this.menuItem212.Text = "雙邊正方形";
            this.menuItem212.Click += new System.EventHandler(this.menuItem212_Click);
            // 
            // menuItem213
            // 
            this.menuItem213.Index = 1;
            this.menuItem213.RadioCheck = true;
            this.menuItem213.Text = "雙邊三角形";
            this.menuItem213.Click += new System.EventHandler(this.menuItem213_Click);
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 5;
            this.menuItem16.Text = "-";
            // 
            // menuItem216
            // 
            this.menuItem216.Index = 6;
            this.menuItem216.Text = "週三垂直線";
            this.menuItem216.Click += new System.EventHandler(this.menuItem216_Click);
            // 
            // menuItem241
            // 
            this.menuItem241.Index = 7;
            this.menuItem241.Text = "結算週三垂直線";
            this.menuItem241.Click += new System.EventHandler(this.menuItem241_Click_1);
            // 
            // menuItem242
            // 
            this.menuItem242.Index = 8;
            this.menuItem242.Text = "週三線只用於指數與期貨";
            this.menuItem242.Click += new System.EventHandler(this.menuItem242_Click);
            // 
            // menuItem64
            // 
            this.menuItem64.Index = 9;
            this.menuItem64.Text = "-";
            // 
            // menuItem240
            // 
            this.menuItem240.Index = 10;
            this.menuItem240.Text = "高低價線";
            this.menuItem240.Click += new System.EventHandler(this.menuItem240_Click);
            // 
            // menuItem232
            // 
            this.menuItem232.Index = 11;
            this.menuItem232.Text = "1~4分紅綠訊號";
            this.menuItem232.Click += new System.EventHandler(this.menuItem232_Click);
            // 
            // menuItem340
            // 
            this.menuItem340.Index = 12;
            this.menuItem340.Text = "新增專屬線";
            this.menuItem340.Click += new System.EventHandler(this.menuItem340_Click);
            // 
            // menuItem175
            // 
            this.menuItem175.Index = 13;
            this.menuItem175.Text = "不計算漲跌停價";
            this.menuItem175.Click += new System.EventHandler(this.menuItem175_Click);
            // 
            // menuItem434
            // 
            this.menuItem434.Index = 14;
            this.menuItem434.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem440,
            this.menuItem441});
            this.menuItem434.Text = "三關價";
            // 
            // menuItem440
            // 
            this.menuItem440.Index = 0;
            this.menuItem440.Text = "三關價面板";
            this.menuItem440.Click += new System.EventHandler(this.menuItem440_Click);
            // 
            // menuItem441
            // 
            this.menuItem441.Index = 1;
            this.menuItem441.Text = "三關價線";
            this.menuItem441.Click += new System.EventHandler(this.menuItem441_Click);
            // 
            // menuItem389
            // 
            this.menuItem389.Index = 15;
            this.menuItem389.Text = "進階工具";
            this.menuItem389.Visible = false;
            // 
            // menuItem31
            // 
            this.menuItem31.Index = 5;
            this.menuItem31.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem354,
            this.menuItem355,
            this.menuItem82});
            this.menuItem31.Text = "音效";
            // 
            // menuItem354
            // 
            this.menuItem354.Index = 0;
            this.menuItem354.Text = "力道K線買賣音效";
            this.menuItem354.Click += new System.EventHandler(this.menuItem354_Click);
            // 
            // menuItem355
            // 
            this.menuItem355.Index = 1;
            this.menuItem355.Text = "紅綠K線買賣音效";
            this.menuItem355.Click += new System.EventHandler(this.menuItem355_Click);
            // 
            // menuItem82
            // 
            this.menuItem82.Index = 2;
            this.menuItem82.Text = "訊號音效";
            this.menuItem82.Click += new System.EventHandler(this.menuItem82_Click);
            // 
            // menuItem45
            // 
            this.menuItem45.Index = 6;
            this.menuItem45.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItem4,
            this.menuItem234});
            this.menuItem45.Text = "刷新";
            // 
            // menuItem3
            // 
            this.menuItem3.Checked = true;
            this.menuItem3.Index = 0;
            this.menuItem3.RadioCheck = true;
            this.menuItem3.Text = "不刷新";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.RadioCheck = true;
            this.menuItem4.Text = "檔案刷新（加權指數）";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem234
            // 
            this.menuItem234.Index = 2;
            this.menuItem234.RadioCheck = true;
            this.menuItem234.Text = "即時刷新（SQL）";
            this.menuItem234.Click += new System.EventHandler(this.menuItem234_Click);
            // 
            // menuItem46
            // 
            this.menuItem46.Index = 7;
            this.menuItem46.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem236,
            this.menuItem237,
            this.menuItem238,
            this.menuItem239,
            this.menuItem50,
            this.menuItem183,
            this.menuItem51});
            this.menuItem46.Text = "選股";
            // 
            // menuItem236
            // 
            this.menuItem236.Index = 0;
            this.menuItem236.Text = "即時熱門股排行";
            this.menuItem236.Click += new System.EventHandler(this.menuItem236_Click);
            // 
            // menuItem237
            // 
            this.menuItem237.Index = 1;
            this.menuItem237.Text = "即時價差大股排行";
            this.menuItem237.Click += new System.EventHandler(this.menuItem237_Click);
            // 
            // menuItem238
            // 
            this.menuItem238.Index = 2;
            this.menuItem238.Text = "即時高價股排行";
            this.menuItem238.Click += new System.EventHandler(this.menuItem238_Click);
            // 
            // menuItem239
            // 
            this.menuItem239.Index = 3;
            this.menuItem239.Text = "即時高成交值股排行";
            this.menuItem239.Click += new System.EventHandler(this.menuItem239_Click);
            // 
            // menuItem50
            // 
            this.menuItem50.Index = 4;
            this.menuItem50.Text = "-";
            // 
            // menuItem183
            // 
            this.menuItem183.Index = 5;
            this.menuItem183.Text = "自設條件選股";
            this.menuItem183.Click += new System.EventHandler(this.menuItem183_Click);
            // 
            // menuItem51
            // 
            this.menuItem51.Index = 6;
            this.menuItem51.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem11,
            this.menuItem12,
            this.menuItem13,
            this.menuItem14,
            this.menuItem15,
            this.menuItem47,
            this.menuItem48,
            this.menuItem49,
            this.menuItem52,
            this.menuItem53,
            this.menuItem54,
            this.menuItem55,
            this.menuItem56,
            this.menuItem57,
            this.menuItem88,
            this.menuItem89,
            this.menuItem90,
            this.menuItem91,
            this.menuItem102,
            this.menuItem103,
            this.menuItem106,
            this.menuItem107,
            this.menuItem108,
            this.menuItem109,
            this.menuItem121,
            this.menuItem122,
            this.menuItem133,
            this.menuItem134,
            this.menuItem135,
            this.menuItem136,
            this.menuItem139,
            this.menuItem140});
            this.menuItem51.Text = "選股項目";
            this.menuItem51.Visible = false;
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 0;
            this.menuItem11.Text = "選股項目11";
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 1;
            this.menuItem12.Text = "選股項目12";
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 2;
            this.menuItem13.Text = "選股項目13";
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 3;
            this.menuItem14.Text = "選股項目14";
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 4;
            this.menuItem15.Text = "選股項目15";
            // 
            // menuItem47
            // 
            this.menuItem47.Index = 5;
            this.menuItem47.Text = "選股項目47";
            // 
            // menuItem48
            // 
            this.menuItem48.Index = 6;
            this.menuItem48.Text = "選股項目48";
            // 
            // menuItem49
            // 
            this.menuItem49.Index = 7;
            this.menuItem49.Text = "選股項目49";
            // 
            // menuItem52
            // 
            this.menuItem52.Index = 8;
            this.menuItem52.Text = "選股項目52";
            // 
            // menuItem53
            // 
            this.menuItem53.Index = 9;
            this.menuItem53.Text = "選股項目53";
            // 
            // menuItem54
            // 
            this.menuItem54.Index = 10;
            this.menuItem54.Text = "選股項目54";
            // 
            // menuItem55
            // 
            this.menuItem55.Index = 11;
            this.menuItem55.Text = "選股項目55";
            // 
            // menuItem56
            // 
            this.menuItem56.Index = 12;
            this.menuItem56.Text = "選股項目56";
            // 
            // menuItem57
            // 
            this.menuItem57.Index = 13;
            this.menuItem57.Text = "選股項目57";
            // 
            // menuItem88
            // 
            this.menuItem88.Index = 14;
            this.menuItem88.Text = "選股項目88";
            // 
            // menuItem89
            // 
            this.menuItem89.Index = 15;
            this.menuItem89.Text = "選股項目89";
            // 
            // menuItem90
            // 
            this.menuItem90.Index = 16;
            this.menuItem90.Text = "選股項目90";
            // 
            // menuItem91
            // 
            this.menuItem91.Index = 17;
            this.menuItem91.Text = "選股項目91";
            // 
            // menuItem102
            // 
            this.menuItem102.Index = 18;
            this.menuItem102.Text = "選股項目102";
            // 
            // menuItem103
            // 
            this.menuItem103.Index = 19;
            this.menuItem103.Text = "選股項目103";
            // 
            // menuItem106
            // 
            this.menuItem106.Index = 20;
            this.menuItem106.Text = "選股項目106";
            // 
            // menuItem107
            // 
            this.menuItem107.Index = 21;
            this.menuItem107.Text = "選股項目107";
            // 
            // menuItem108
            // 
            this.menuItem108.Index = 22;
            this.menuItem108.Text = "選股項目108";
            // 
            // menuItem109
            // 
            this.menuItem109.Index = 23;
            this.menuItem109.Text = "選股項目109";
            // 
            // menuItem121
            // 
            this.menuItem121.Index = 24;
            this.menuItem121.Text = "選股項目121";
            // 
            // menuItem122
            // 
            this.menuItem122.Index = 25;
            this.menuItem122.Text = "選股項目122";
            // 
            // menuItem133
            // 
            this.menuItem133.Index = 26;
            this.menuItem133.Text = "選股項目133";
            // 
            // menuItem134
            // 
            this.menuItem134.Index = 27;
            this.menuItem134.Text = "選股項目134";
            // 
            // menuItem135
            // 
            this.menuItem135.Index = 28;
            this.menuItem135.Text = "選股項目135";
            // 
            // menuItem136
            // 
            this.menuItem136.Index = 29;
            this.menuItem136.Text = "選股項目136";
            // 
            // menuItem139
            // 
            this.menuItem139.Index = 30;
            this.menuItem139.Text = "選股項目139";
            // 
            // menuItem140
            // 
            this.menuItem140.Index = 31;
            this.menuItem140.Text = "選股項目140";
            // 
            // menuItem58
            // 
            this.menuItem58.Index = 8;
            this.menuItem58.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem185,
            this.menuItem186,
            this.menuItem187,
            this.menuItem188,
            this.menuItem189,
            this.menuItem190,
            this.menuItem191,
            this.menuItem192,
            this.menuItem193,
            this.menuItem194,
            this.menuItem195,
            this.menuItem196,
            this.menuItem197,
            this.menuItem198,
            this.menuItem199,
            this.menuItem200,
            this.menuItem201,
            this.menuItem202,
            this.menuItem203,
            this.menuItem204,
            this.menuItem59,
            this.menuItem206,
            this.menuItem207,
            this.menuItem208});
            this.menuItem58.Text = "自選股";
            // 
            // menuItem185
            // 
            this.menuItem185.Checked = true;
            this.menuItem185.Index = 0;
            this.menuItem185.RadioCheck = true;
            this.menuItem185.Text = "自選股1";
            this.menuItem185.Click += new System.EventHandler(this.menuItem185_Click);
            // 
            // menuItem186
            // 
            this.menuItem186.Index = 1;
            this.menuItem186.RadioCheck = true;
            this.menuItem186.Text = "自選股2";
            this.menuItem186.Click += new System.EventHandler(this.menuItem186_Click);
            // 
            // menuItem187
            // 
            this.menuItem187.Index = 2;
            this.menuItem187.RadioCheck = true;
            this.menuItem187.Text = "自選股3";
            this.menuItem187.Click += new System.EventHandler(this.menuItem187_Click);
            // 
            // menuItem188
            // 
            this.menuItem188.Index = 3;
            this.menuItem188.RadioCheck = true;
            this.menuItem188.Text = "自選股4";
            this.menuItem188.Click += new System.EventHandler(this.menuItem188_Click);
            // 
            // menuItem189
            // 
            this.menuItem189.Index = 4;
            this.menuItem189.RadioCheck = true;
            this.menuItem189.Text = "自選股5";
            this.menuItem189.Click += new System.EventHandler(this.menuItem189_Click);
            // 
            // menuItem190
            // 
            this.menuItem190.Index = 5;
            this.menuItem190.RadioCheck = true;
            this.menuItem190.Text = "自選股6";
            this.menuItem190.Click += new System.EventHandler(this.menuItem190_Click);
            // 
            // menuItem191
            // 
            this.menuItem191.Index = 6;
            this.menuItem191.RadioCheck = true;
            this.menuItem191.Text = "自選股7";
            this.menuItem191.Click += new System.EventHandler(this.menuItem191_Click);
            // 
            // menuItem192
            // 
            this.menuItem192.Index = 7;
            this.menuItem192.RadioCheck = true;
            this.menuItem192.Text = "自選股8";
            this.menuItem192.Click += new System.EventHandler(this.menuItem192_Click);
            // 
            // menuItem193
            // 
            this.menuItem193.Index = 8;
            this.menuItem193.RadioCheck = true;
            this.menuItem193.Text = "自選股9";
            this.menuItem193.Click += new System.EventHandler(this.menuItem193_Click);
            // 
            // menuItem194
            // 
            this.menuItem194.Index = 9;
            this.menuItem194.RadioCheck = true;
            this.menuItem194.Text = "自選股10";
            this.menuItem194.Click += new System.EventHandler(this.menuItem194_Click);
            // 
            // menuItem195
            // 
            this.menuItem195.Index = 10;
            this.menuItem195.RadioCheck = true;
            this.menuItem195.Text = "自選股11";
            this.menuItem195.Click += new System.EventHandler(this.menuItem195_Click);
            // 
            // menuItem196
            // 
            this.menuItem196.Index = 11;
            this.menuItem196.RadioCheck = true;
            this.menuItem196.Text = "自選股12";
            this.menuItem196.Click += new System.EventHandler(this.menuItem196_Click);
            // 
            // menuItem197
            // 
            this.menuItem197.Index = 12;
            this.menuItem197.RadioCheck = true;
            this.menuItem197.Text = "自選股13";
            this.menuItem197.Click += new System.EventHandler(this.menuItem197_Click);
            // 
            // menuItem198
            // 
            this.menuItem198.Index = 13;
            this.menuItem198.RadioCheck = true;
            this.menuItem198.Text = "自選股14";
            this.menuItem198.Click += new System.EventHandler(this.menuItem198_Click);
            // 
            // menuItem199
            // 
            this.menuItem199.Index = 14;
            this.menuItem199.RadioCheck = true;
            this.menuItem199.Text = "自選股15";
            this.menuItem199.Click += new System.EventHandler(this.menuItem199_Click);
            // 
            // menuItem200
            // 
            this.menuItem200.Index = 15;
            this.menuItem200.RadioCheck = true;
            this.menuItem200.Text = "自選股16";
            this.menuItem200.Click += new System.EventHandler(this.menuItem200_Click);
            // 
            // menuItem201
            // 
            this.menuItem201.Index = 16;
            this.menuItem201.RadioCheck = true;
            this.menuItem201.Text = "自選股17";
            this.menuItem201.Click += new System.EventHandler(this.menuItem201_Click);
            // 
            // menuItem202
            // 
            this.menuItem202.Index = 17;
            this.menuItem202.RadioCheck = true;
            this.menuItem202.Text = "自選股18";
            this.menuItem202.Click += new System.EventHandler(this.menuItem202_Click);
            // 
            // menuItem203
            // 
            this.menuItem203.Index = 18;
            this.menuItem203.RadioCheck = true;
            this.menuItem203.Text = "自選股19";
            this.menuItem203.Click += new System.EventHandler(this.menuItem203_Click);
            // 
            // menuItem204
            // 
            this.menuItem204.Index = 19;
            this.menuItem204.RadioCheck = true;
            this.menuItem204.Text = "自選股20";
            this.menuItem204.Click += new System.EventHandler(this.menuItem204_Click);
            // 
            // menuItem59
            // 
            this.menuItem59.Index = 20;
            this.menuItem59.Text = "-";
            // 
            // menuItem206
            // 
            this.menuItem206.Index = 21;
            this.menuItem206.Text = "修改群組名稱";
            this.menuItem206.Click += new System.EventHandler(this.menuItem206_Click);
            // 
            // menuItem207
            // 
            this.menuItem207.Index = 22;
            this.menuItem207.Text = "恢復群組預設名稱";
            this.menuItem207.Click += new System.EventHandler(this.menuItem207_Click);
            // 
            // menuItem208
            // 
            this.menuItem208.Index = 23;
            this.menuItem208.Text = "清除所有自選股";
            this.menuItem208.Click += new System.EventHandler(this.menuItem208_Click);
            // 
            // menuItem61
            // 
            this.menuItem61.Index = 9;
            this.menuItem61.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem166,
            this.menuItem161,
            this.menuItem162,
            this.menuItem163,
            this.menuItem62,
            this.menuItem167,
            this.menuItem176,
            this.menuItem177,
            this.menuItem168,
            this.menuItem178});
            this.menuItem61.Text = "討論區";
            // 
            // menuItem166
            // 
            this.menuItem166.Index = 0;
            this.menuItem166.Text = "開啟聊天室";
            this.menuItem166.Click += new System.EventHandler(this.menuItem166_Click);
            // 
            // menuItem161
            // 
            this.menuItem161.Index = 1;
            this.menuItem161.Text = "討論區（80%）";
            this.menuItem161.Click += new System.EventHandler(this.menuItem161_Click);
            // 
            // menuItem162
            // 
            this.menuItem162.Index = 2;
            this.menuItem162.Text = "討論區（全幅）";
            this.menuItem162.Click += new System.EventHandler(this.menuItem162_Click);
            // 
            // menuItem163
            // 
            this.menuItem163.Index = 3;
            this.menuItem163.Text = "關閉討論區";
            this.menuItem163.Click += new System.EventHandler(this.menuItem163_Click);
            // 
            // menuItem62
            // 
            this.menuItem62.Index = 4;
            this.menuItem62.Text = "-";
            // 
            // menuItem167
            // 
            this.menuItem167.Index = 5;
            this.menuItem167.Text = "聊天室（新視窗）";
            this.menuItem167.Click += new System.EventHandler(this.menuItem167_Click);
            // 
            // menuItem176
            // 
            this.menuItem176.Index = 6;
            this.menuItem176.Text = "聊天室列表";
            this.menuItem176.Click += new System.EventHandler(this.menuItem176_Click);
            // 
            // menuItem177
            // 
            this.menuItem177.Index = 7;
            this.menuItem177.Text = "以瀏覽器開啟聊天室";
            this.menuItem177.Click += new System.EventHandler(this.menuItem177_Click);
            // 
            // menuItem168
            // 
            this.menuItem168.Index = 8;
            this.menuItem168.Text = "論壇";
            this.menuItem168.Click += new System.EventHandler(this.menuItem168_Click);
            // 
            // menuItem178
            // 
            this.menuItem178.Index = 9;
            this.menuItem178.Text = "保留項目178";
            this.menuItem178.Visible = false;
            this.menuItem178.Click += new System.EventHandler(this.menuItem178_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem218,
            this.menuItem219,
            this.menuItem220,
            this.menuItem221,
            this.menuItem65,
            this.menuItem210,
            this.menuItem225});
            // 
            // menuItem218
            // 
            this.menuItem218.Index = 0;
            this.menuItem218.Text = "顯示買賣訊號";
            this.menuItem218.Click += new System.EventHandler(this.menuItem218_Click);
            // 
            // menuItem219
            // 
            this.menuItem219.Index = 1;
            this.menuItem219.Text = "買賣訊號反向";
            this.menuItem219.Click += new System.EventHandler(this.menuItem219_Click);
            // 
            // menuItem220
            // 
            this.menuItem220.Index = 2;
            this.menuItem220.Text = "力道K線紅綠對調";
            this.menuItem220.Click += new System.EventHandler(this.menuItem220_Click);
            // 
            // menuItem221
            // 
            this.menuItem221.Index = 3;
            this.menuItem221.Text = "紅綠K線紅綠對調";
            this.menuItem221.Click += new System.EventHandler(this.menuItem221_Click);
            // 
            // menuItem65
            // 
            this.menuItem65.Index = 4;
            this.menuItem65.Text = "-";
            // 
            // menuItem210
            // 
            this.menuItem210.Index = 5;
            this.menuItem210.Text = "自設條件選股";
            this.menuItem210.Click += new System.EventHandler(this.menuItem210_Click);
            // 
            // menuItem225
            // 
            this.menuItem225.Index = 6;
            this.menuItem225.Text = "視窗大小 1024x768";
            this.menuItem225.Click += new System.EventHandler(this.menuItem225_Click);
            // 
            // toolBar1
            // 
            this.toolBar1.BackColor = System.Drawing.SystemColors.Control;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2,
            this.toolBarButton3,
            this.toolBarButton4,
            this.toolBarButton5,
            this.toolBarButton6,
            this.toolBarButton7,
            this.toolBarButton8,
            this.toolBarButton9,
            this.toolBarButton10,
            this.toolBarButton11,
            this.toolBarButton12,
            this.toolBarButton13,
            this.toolBarButton14,
            this.toolBarButton15,
            this.toolBarButton16});
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(1024, 28);
            this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Text = "標準";
            this.toolBarButton2.ToolTipText = "恢復K棒寬度";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Text = "放大";
            this.toolBarButton3.ToolTipText = "K棒加寬";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.Name = "toolBarButton4";
            this.toolBarButton4.Text = "縮小";
            this.toolBarButton4.ToolTipText = "K棒變窄";
            // 
            // toolBarButton5
            // 
            this.toolBarButton5.Name = "toolBarButton5";
            this.toolBarButton5.Text = "十字線";
            this.toolBarButton5.ToolTipText = "十字線與報價開關";
            // 
            // toolBarButton6
            // 
            this.toolBarButton6.Name = "toolBarButton6";
            this.toolBarButton6.Text = "最前";
            this.toolBarButton6.ToolTipText = "移到最早的資料";
            // 
            // toolBarButton7
            // 
            this.toolBarButton7.Name = "toolBarButton7";
            this.toolBarButton7.Text = "<<";
            this.toolBarButton7.ToolTipText = "往前10筆";
            // 
            // toolBarButton8
            // 
            this.toolBarButton8.Name = "toolBarButton8";
            this.toolBarButton8.Text = "<";
            this.toolBarButton8.ToolTipText = "往前1筆";
            // 
            // toolBarButton9
            // 
            this.toolBarButton9.Name = "toolBarButton9";
            this.toolBarButton9.Text = ">";
            this.toolBarButton9.ToolTipText = "往後1筆";
            // 
            // toolBarButton10
            // 
            this.toolBarButton10.Name = "toolBarButton10";
            this.toolBarButton10.Text = ">>";
            this.toolBarButton10.ToolTipText = "往後10筆";
            // 
            // toolBarButton11
            // 
            this.toolBarButton11.Name = "toolBarButton11";
            this.toolBarButton11.Text = "最新";
            this.toolBarButton11.ToolTipText = "移到最新的資料";
            // 
            // toolBarButton12
            // 
            this.toolBarButton12.Name = "toolBarButton12";
            this.toolBarButton12.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton13
            // 
            this.toolBarButton13.Name = "toolBarButton13";
            this.toolBarButton13.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton14
            // 
            this.toolBarButton14.Name = "toolBarButton14";
            this.toolBarButton14.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton15
            // 
            this.toolBarButton15.Name = "toolBarButton15";
            this.toolBarButton15.Text = "日期";
            this.toolBarButton15.ToolTipText = "跳到指定日期";
            // 
            // toolBarButton16
            // 
            this.toolBarButton16.Name = "toolBarButton16";
            this.toolBarButton16.Text = "清線";
            this.toolBarButton16.ToolTipText = "清除自畫線";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(120, 70);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 20);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(300, 65);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 300);
            this.panel2.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(20, 200);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(700, 1);
            this.panel3.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(300, 380);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 150);
            this.panel5.Visible = false;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.DimGray;
            this.panel9.Location = new System.Drawing.Point(20, 190);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(60, 16);
            this.panel9.Visible = false;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.DimGray;
            this.panel10.Location = new System.Drawing.Point(300, 50);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(60, 16);
            this.panel10.Visible = false;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.DimGray;
            this.panel11.Location = new System.Drawing.Point(660, 190);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(60, 16);
            this.panel11.Visible = false;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.DimGray;
            this.panel12.Location = new System.Drawing.Point(300, 530);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(60, 16);
            this.panel12.Visible = false;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Black;
            this.label12.ForeColor = System.Drawing.Color.Yellow;
            this.label12.Location = new System.Drawing.Point(560, 70);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(160, 80);
            this.label12.Text = "";
            this.label12.Visible = false;
            // 
            // label59
            // 
            this.label59.BackColor = System.Drawing.Color.Black;
            this.label59.ForeColor = System.Drawing.Color.Yellow;
            this.label59.Location = new System.Drawing.Point(25, 420);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(50, 14);
            this.label59.Text = "成交量";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Black;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(2, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 14);
            this.label13.Text = "";
            this.label13.Visible = true;
            // 
            // label177
            // 
            this.label177.BackColor = System.Drawing.Color.Black;
            this.label177.ForeColor = System.Drawing.Color.White;
            this.label177.Location = new System.Drawing.Point(2, 80);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(50, 14);
            this.label177.Text = "";
            this.label177.Visible = false;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Black;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(2, 100);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 14);
            this.label14.Text = "";
            this.label14.Visible = true;
            // 
            // label178
            // 
            this.label178.BackColor = System.Drawing.Color.Black;
            this.label178.ForeColor = System.Drawing.Color.White;
            this.label178.Location = new System.Drawing.Point(2, 120);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(50, 14);
            this.label178.Text = "";
            this.label178.Visible = false;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Black;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(2, 140);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 14);
            this.label15.Text = "";
            this.label15.Visible = true;
            // 
            // label179
            // 
            this.label179.BackColor = System.Drawing.Color.Black;
            this.label179.ForeColor = System.Drawing.Color.White;
            this.label179.Location = new System.Drawing.Point(2, 160);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(50, 14);
            this.label179.Text = "";
            this.label179.Visible = false;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Black;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(2, 180);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 14);
            this.label16.Text = "";
            this.label16.Visible = true;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Black;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(2, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 14);
            this.label6.Text = "";
            this.label6.Visible = true;
            // 
            // label180
            // 
            this.label180.BackColor = System.Drawing.Color.Black;
            this.label180.ForeColor = System.Drawing.Color.White;
            this.label180.Location = new System.Drawing.Point(2, 220);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(50, 14);
            this.label180.Text = "";
            this.label180.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(2, 240);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 14);
            this.label5.Text = "";
            this.label5.Visible = true;
            // 
            // label181
            // 
            this.label181.BackColor = System.Drawing.Color.Black;
            this.label181.ForeColor = System.Drawing.Color.White;
            this.label181.Location = new System.Drawing.Point(2, 260);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(50, 14);
            this.label181.Text = "";
            this.label181.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(2, 280);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 14);
            this.label4.Text = "";
            this.label4.Visible = true;
            // 
            // label182
            // 
            this.label182.BackColor = System.Drawing.Color.Black;
            this.label182.ForeColor = System.Drawing.Color.White;
            this.label182.Location = new System.Drawing.Point(2, 300);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(50, 14);
            this.label182.Text = "";
            this.label182.Visible = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(2, 320);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 14);
            this.label3.Text = "";
            this.label3.Visible = true;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Black;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(2, 340);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 14);
            this.label11.Text = "";
            this.label11.Visible = true;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Black;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(2, 360);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 14);
            this.label10.Text = "";
            this.label10.Visible = true;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Black;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(2, 380);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 14);
            this.label8.Text = "";
            this.label8.Visible = true;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Black;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(2, 400);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 14);
            this.label7.Text = "";
            this.label7.Visible = true;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(3, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 24);
            this.button1.Text = "1";
            this.button1.Visible = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2.Location = new System.Drawing.Point(43, 60);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(40, 24);
            this.button2.Text = "2";
            this.button2.Visible = false;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.Control;
            this.button3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3.Location = new System.Drawing.Point(83, 60);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(40, 24);
            this.button3.Text = "3";
            this.button3.Visible = false;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.Control;
            this.button4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4.Location = new System.Drawing.Point(123, 60);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(40, 24);
            this.button4.Text = "4";
            this.button4.Visible = false;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.SystemColors.Control;
            this.button5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button5.Location = new System.Drawing.Point(163, 60);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(40, 24);
            this.button5.Text = "5";
            this.button5.Visible = false;
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.SystemColors.Control;
            this.button6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button6.Location = new System.Drawing.Point(200, 456);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(70, 24);
            this.button6.Text = "聊天列表";
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.SystemColors.Control;
            this.button7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button7.Location = new System.Drawing.Point(200, 432);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(70, 24);
            this.button7.Text = "聊天室";
            this.button7.Visible = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.SystemColors.Control;
            this.button8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button8.Location = new System.Drawing.Point(200, 408);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(40, 24);
            this.button8.Text = "8";
            this.button8.Visible = false;
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.SystemColors.Control;
            this.button9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button9.Location = new System.Drawing.Point(200, 384);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(40, 24);
            this.button9.Text = "9";
            this.button9.Visible = false;
            // 
            // button10
            // 
            this.button10.BackColor = System.Drawing.SystemColors.Control;
            this.button10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button10.Location = new System.Drawing.Point(200, 360);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(40, 24);
            this.button10.Text = "10";
            this.button10.Visible = false;
            // 
            // button11
            // 
            this.button11.BackColor = System.Drawing.SystemColors.Control;
            this.button11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button11.Location = new System.Drawing.Point(200, 336);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(40, 24);
            this.button11.Text = "11";
            this.button11.Visible = false;
            // 
            // button12
            // 
            this.button12.BackColor = System.Drawing.SystemColors.Control;
            this.button12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button12.Location = new System.Drawing.Point(200, 312);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(40, 24);
            this.button12.Text = "12";
            this.button12.Visible = false;
            // 
            // button13
            // 
            this.button13.BackColor = System.Drawing.SystemColors.Control;
            this.button13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button13.Location = new System.Drawing.Point(200, 288);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(40, 24);
            this.button13.Text = "13";
            this.button13.Visible = false;
            // 
            // button14
            // 
            this.button14.BackColor = System.Drawing.SystemColors.Control;
            this.button14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button14.Location = new System.Drawing.Point(200, 264);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(40, 24);
            this.button14.Text = "14";
            this.button14.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(3, 60);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(200, 500);
            this.webBrowser1.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.ForeColor = System.Drawing.Color.White;
            this.groupBox5.Location = new System.Drawing.Point(60, 70);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(180, 96);
            this.groupBox5.Text = "1~4分紅綠訊號";
            this.groupBox5.Visible = false;
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(6, 18);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(50, 16);
            this.label130.Text = "1分";
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(58, 18);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(60, 16);
            this.label129.Text = "-";
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(120, 18);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(60, 16);
            this.label132.Text = "-";
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(6, 36);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(50, 16);
            this.label118.Text = "2分";
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(58, 36);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(60, 16);
            this.label117.Text = "-";
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(120, 36);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(60, 16);
            this.label120.Text = "-";
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(6, 54);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(50, 16);
            this.label111.Text = "3分";
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(58, 54);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(60, 16);
            this.label110.Text = "-";
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(120, 54);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(60, 16);
            this.label114.Text = "-";
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(6, 72);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(50, 16);
            this.label126.Text = "4分";
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(58, 72);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(60, 16);
            this.label125.Text = "-";
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(120, 72);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(60, 16);
            this.label128.Text = "-";
            // 
            // groupBox6
            // 
            this.groupBox6.ForeColor = System.Drawing.Color.White;
            this.groupBox6.Location = new System.Drawing.Point(60, 180);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(120, 80);
            this.groupBox6.Text = "三關價1";
            this.groupBox6.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.ForeColor = System.Drawing.Color.White;
            this.groupBox7.Location = new System.Drawing.Point(185, 180);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(120, 80);
            this.groupBox7.Text = "三關價2";
            this.groupBox7.Visible = false;
            // 
            // groupBox8
            // 
            this.groupBox8.ForeColor = System.Drawing.Color.White;
            this.groupBox8.Location = new System.Drawing.Point(60, 265);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(120, 80);
            this.groupBox8.Text = "三關價3";
            this.groupBox8.Visible = false;
            // 
            // groupBox9
            // 
            this.groupBox9.ForeColor = System.Drawing.Color.White;
            this.groupBox9.Location = new System.Drawing.Point(185, 265);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(120, 80);
            this.groupBox9.Text = "三關價4";
            this.groupBox9.Visible = false;
            // 
            // groupBox10
            // 
            this.groupBox10.ForeColor = System.Drawing.Color.White;
            this.groupBox10.Location = new System.Drawing.Point(320, 180);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(120, 80);
            this.groupBox10.Text = "預測1";
            this.groupBox10.Visible = false;
            // 
            // groupBox11
            // 
            this.groupBox11.ForeColor = System.Drawing.Color.White;
            this.groupBox11.Location = new System.Drawing.Point(320, 265);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(120, 80);
            this.groupBox11.Text = "預測2";
            this.groupBox11.Visible = false;
            // 
            // groupBox12
            // 
            this.groupBox12.ForeColor = System.Drawing.Color.White;
            this.groupBox12.Location = new System.Drawing.Point(320, 350);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(120, 80);
            this.groupBox12.Text = "預測3";
            this.groupBox12.Visible = false;
            // 
            // groupBox13
            // 
            this.groupBox13.ForeColor = System.Drawing.Color.White;
            this.groupBox13.Location = new System.Drawing.Point(445, 180);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(120, 80);
            this.groupBox13.Text = "預測4";
            this.groupBox13.Visible = false;
            // 
            // groupBox14
            // 
            this.groupBox14.ForeColor = System.Drawing.Color.White;
            this.groupBox14.Location = new System.Drawing.Point(445, 265);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(120, 80);
            this.groupBox14.Text = "預測5";
            this.groupBox14.Visible = false;
            // 
            // groupBox15
            // 
            this.groupBox15.ForeColor = System.Drawing.Color.White;
            this.groupBox15.Location = new System.Drawing.Point(445, 350);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(120, 80);
            this.groupBox15.Text = "預測6";
            this.groupBox15.Visible = false;
            // 
            // groupBox16
            // 
            this.groupBox16.ForeColor = System.Drawing.Color.White;
            this.groupBox16.Location = new System.Drawing.Point(60, 70);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(330, 150);
            this.groupBox16.Text = "三關價與黃金分割";
            this.groupBox16.Visible = false;
            // 
            // label198
            // 
            this.label198.Location = new System.Drawing.Point(6, 18);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(50, 16);
            this.label198.Text = "高點";
            // 
            // label196
            // 
            this.label196.Location = new System.Drawing.Point(58, 18);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(70, 16);
            this.label196.Text = "-";
            // 
            // label199
            // 
            this.label199.Location = new System.Drawing.Point(140, 18);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(50, 16);
            this.label199.Text = "低點";
            // 
            // label197
            // 
            this.label197.Location = new System.Drawing.Point(192, 18);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(70, 16);
            this.label197.Text = "-";
            // 
            // label190
            // 
            this.label190.Location = new System.Drawing.Point(6, 38);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(50, 16);
            this.label190.Text = "三關價";
            // 
            // label187
            // 
            this.label187.Location = new System.Drawing.Point(58, 38);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(60, 16);
            this.label187.Text = "-";
            // 
            // label185
            // 
            this.label185.Location = new System.Drawing.Point(120, 38);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(60, 16);
            this.label185.Text = "-";
            // 
            // label184
            // 
            this.label184.Location = new System.Drawing.Point(182, 38);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(60, 16);
            this.label184.Text = "-";
            // 
            // label194
            // 
            this.label194.Location = new System.Drawing.Point(6, 58);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(50, 16);
            this.label194.Text = "黃金分割";
            // 
            // label202
            // 
            this.label202.Location = new System.Drawing.Point(58, 58);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(52, 16);
            this.label202.Text = "-";
            // 
            // label191
            // 
            this.label191.Location = new System.Drawing.Point(112, 58);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(52, 16);
            this.label191.Text = "-";
            // 
            // label192
            // 
            this.label192.Location = new System.Drawing.Point(166, 58);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(52, 16);
            this.label192.Text = "-";
            // 
            // label193
            // 
            this.label193.Location = new System.Drawing.Point(220, 58);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(52, 16);
            this.label193.Text = "-";
            // 
            // label204
            // 
            this.label204.Location = new System.Drawing.Point(274, 58);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(52, 16);
            this.label204.Text = "-";
            // 
            // label200
            // 
            this.label200.Location = new System.Drawing.Point(6, 78);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(50, 16);
            this.label200.Text = "強勢";
            // 
            // label206
            // 
            this.label206.Location = new System.Drawing.Point(58, 78);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(60, 16);
            this.label206.Text = "-";
            // 
            // label207
            // 
            this.label207.Location = new System.Drawing.Point(120, 78);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(60, 16);
            this.label207.Text = "-";
            // 
            // label208
            // 
            this.label208.Location = new System.Drawing.Point(182, 78);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(60, 16);
            this.label208.Text = "-";
            // 
            // label201
            // 
            this.label201.Location = new System.Drawing.Point(6, 98);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(50, 16);
            this.label201.Text = "弱勢";
            // 
            // label205
            // 
            this.label205.Location = new System.Drawing.Point(58, 98);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(60, 16);
            this.label205.Text = "-";
            // 
            // label209
            // 
            this.label209.Location = new System.Drawing.Point(120, 98);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(60, 16);
            this.label209.Text = "-";
            // 
            // label210
            // 
            this.label210.Location = new System.Drawing.Point(182, 98);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(60, 16);
            this.label210.Text = "-";
            // 
            // label203
            // 
            this.label203.Location = new System.Drawing.Point(6, 118);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(50, 16);
            this.label203.Text = "強支";
            // 
            // label211
            // 
            this.label211.Location = new System.Drawing.Point(58, 118);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(60, 16);
            this.label211.Text = "-";
            // 
            // label212
            // 
            this.label212.Location = new System.Drawing.Point(120, 118);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(60, 16);
            this.label212.Text = "-";
            // 
            // label213
            // 
            this.label213.Location = new System.Drawing.Point(182, 118);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(60, 16);
            this.label213.Text = "-";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(730, 60);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 16);
            this.label17.AutoSize = true;
            this.label17.MinimumSize = new System.Drawing.Size(70, 16);
            this.label17.Text = "";
            // 
            // label183
            // 
            this.label183.Location = new System.Drawing.Point(800, 60);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(180, 32);
            this.label183.Text = "";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(730, 76);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(120, 16);
            this.label58.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(730, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 320);
            this.groupBox1.Text = "買賣訊號";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            this.groupBox1.MouseCaptureChanged += new System.EventHandler(this.groupBox1_MouseCaptureChanged);
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(6, 18);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(60, 16);
            this.label89.Text = "-";
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(70, 18);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(124, 16);
            this.label80.Text = "-";
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(6, 38);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(90, 16);
            this.label78.Text = "-";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(100, 38);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(90, 16);
            this.label39.Text = "-";
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(6, 56);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(90, 16);
            this.label79.Text = "-";
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(100, 56);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(90, 16);
            this.label81.Text = "-";
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(6, 74);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(90, 16);
            this.label82.Text = "-";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(100, 74);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(90, 16);
            this.label35.Text = "-";
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(6, 92);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(90, 16);
            this.label83.Text = "-";
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(100, 92);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(90, 16);
            this.label84.Text = "-";
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(6, 110);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(90, 16);
            this.label85.Text = "-";
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(120, 110);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(14, 14);
            this.label61.Text = "";
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(140, 110);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(14, 14);
            this.label62.Text = "";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(6, 132);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(50, 16);
            this.label49.Text = "5分";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(58, 132);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(60, 16);
            this.label50.Text = "-";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(120, 132);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(60, 16);
            this.label51.Text = "-";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(6, 150);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(50, 16);
            this.label46.Text = "10分";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(58, 150);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(60, 16);
            this.label47.Text = "-";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(120, 150);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(60, 16);
            this.label48.Text = "-";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(6, 168);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(50, 16);
            this.label43.Text = "15分";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(58, 168);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(60, 16);
            this.label44.Text = "-";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(120, 168);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(60, 16);
            this.label45.Text = "-";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(6, 186);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(50, 16);
            this.label52.Text = "20分";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(58, 186);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(60, 16);
            this.label57.Text = "-";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(120, 186);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(60, 16);
            this.label53.Text = "-";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(6, 204);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(50, 16);
            this.label54.Text = "25分";
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(58, 204);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(60, 16);
            this.label92.Text = "-";
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(120, 204);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(60, 16);
            this.label91.Text = "-";
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(6, 222);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(50, 16);
            this.label90.Text = "30分";
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(58, 222);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(60, 16);
            this.label94.Text = "-";
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(120, 222);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(60, 16);
            this.label93.Text = "-";
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(6, 240);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(50, 16);
            this.label96.Text = "45分";
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(58, 240);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(60, 16);
            this.label98.Text = "-";
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(120, 240);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(60, 16);
            this.label97.Text = "-";
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(6, 258);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(50, 16);
            this.label99.Text = "60分";
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(58, 258);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(60, 16);
            this.label101.Text = "-";
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(120, 258);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(60, 16);
            this.label100.Text = "-";
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(6, 276);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(50, 16);
            this.label104.Text = "90分";
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(58, 276);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(60, 16);
            this.label103.Text = "-";
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(120, 276);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(60, 16);
            this.label102.Text = "-";
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(6, 294);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(50, 16);
            this.label107.Text = "120分";
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(58, 294);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(60, 16);
            this.label106.Text = "-";
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(120, 294);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(60, 16);
            this.label105.Text = "-";
            this.label90.Click += new System.EventHandler(this.label90_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(730, 420);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 76);
            this.groupBox2.Text = "日週月訊號";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(6, 18);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(50, 16);
            this.label55.Text = "日線";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(58, 18);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(60, 16);
            this.label40.Text = "-";
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(120, 18);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(60, 16);
            this.label86.Text = "-";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(6, 36);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(50, 16);
            this.label56.Text = "週線";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(58, 36);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(60, 16);
            this.label41.Text = "-";
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(120, 36);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(60, 16);
            this.label87.Text = "-";
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(6, 54);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(50, 16);
            this.label60.Text = "月線";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(58, 54);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(60, 16);
            this.label42.Text = "-";
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(120, 54);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(60, 16);
            this.label88.Text = "-";
            // 
            // groupBox3
            // 
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(730, 500);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 44);
            this.groupBox3.Text = "加權指數";
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(6, 18);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(24, 16);
            this.label32.Text = "-";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(32, 18);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 16);
            this.label33.Text = "-";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(104, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 16);
            this.label18.Text = "-";
            // 
            // groupBox4
            // 
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(730, 548);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 128);
            this.groupBox4.Text = "選股";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 18);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(188, 16);
            this.label31.Text = "排行與選股結果";
            this.label31.Click += new System.EventHandler(this.label31_Click);
            // 
            // comboBox3
            // 
            this.comboBox3.BackColor = System.Drawing.Color.Black;
            this.comboBox3.ForeColor = System.Drawing.Color.White;
            this.comboBox3.Location = new System.Drawing.Point(6, 36);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(188, 20);
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.BackColor = System.Drawing.Color.Black;
            this.comboBox2.ForeColor = System.Drawing.Color.White;
            this.comboBox2.Location = new System.Drawing.Point(6, 60);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(188, 20);
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(6, 88);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(50, 16);
            this.label27.Text = "自選股";
            this.label27.Click += new System.EventHandler(this.label27_Click);
            // 
            // comboBox4
            // 
            this.comboBox4.BackColor = System.Drawing.Color.Black;
            this.comboBox4.ForeColor = System.Drawing.Color.White;
            this.comboBox4.Location = new System.Drawing.Point(58, 86);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(136, 20);
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(3, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 20);
            this.label9.Text = "代號";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Black;
            this.textBox1.ForeColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(45, 32);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(80, 20);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // label66
            // 
            this.label66.ForeColor = System.Drawing.Color.Yellow;
            this.label66.Location = new System.Drawing.Point(130, 32);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(160, 20);
            this.label66.Text = "";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "無音效",
            "有音效"});
            this.comboBox1.Location = new System.Drawing.Point(300, 32);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 20);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.ContextMenu = this.contextMenu1;
            this.panel1.Location = new System.Drawing.Point(20, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 180);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint_1);
            this.panel1.Resize += new System.EventHandler(this.drawAll);
            this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseClick);
            this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseClick_3_GATE);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseMove);
            this.panel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseClick);
            this.panel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseMove);
            this.panel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseClick);
            this.panel5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseMove);
            this.panel5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseClick);
            this.panel9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseMove);
            this.panel9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseClick);
            this.panel10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseMove);
            this.panel10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseClick);
            this.panel11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseMove);
            this.panel11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseClick);
            this.panel12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseMove);
            this.panel12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseClick);
            this.label12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseMove);
            this.label12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.crosshair_MouseClick);
            this.panel4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart_MouseClick);
            this.panel7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart_MouseClick);
            this.panel8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart_MouseClick);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Black;
            this.panel7.Location = new System.Drawing.Point(20, 245);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(700, 180);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Black;
            this.panel8.Location = new System.Drawing.Point(20, 430);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(700, 180);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.Location = new System.Drawing.Point(20, 612);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(700, 40);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Black;
            this.panel6.Location = new System.Drawing.Point(20, 652);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(700, 20);
            // 
            // statusBar1
            // 
            this.statusBar1.BackColor = System.Drawing.SystemColors.Control;
            this.statusBar1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusBar1.Location = new System.Drawing.Point(0, 678);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.ShowPanels = false;
            this.statusBar1.Size = new System.Drawing.Size(1024, 22);
            this.statusBar1.Text = "";
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.comboBox1.SelectedIndex = 1;
            this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label130,
            this.label129,
            this.label132,
            this.label118,
            this.label117,
            this.label120,
            this.label111,
            this.label110,
            this.label114,
            this.label126,
            this.label125,
            this.label128});
            this.groupBox16.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label198,
            this.label196,
            this.label199,
            this.label197,
            this.label190,
            this.label187,
            this.label185,
            this.label184,
            this.label194,
            this.label202,
            this.label191,
            this.label192,
            this.label193,
            this.label204,
            this.label200,
            this.label206,
            this.label207,
            this.label208,
            this.label201,
            this.label205,
            this.label209,
            this.label210,
            this.label203,
            this.label211,
            this.label212,
            this.label213});
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label89,
            this.label80,
            this.label78,
            this.label39,
            this.label79,
            this.label81,
            this.label82,
            this.label35,
            this.label83,
            this.label84,
            this.label85,
            this.label61,
            this.label62,
            this.label49,
            this.label50,
            this.label51,
            this.label46,
            this.label47,
            this.label48,
            this.label43,
            this.label44,
            this.label45,
            this.label52,
            this.label57,
            this.label53,
            this.label54,
            this.label92,
            this.label91,
            this.label90,
            this.label94,
            this.label93,
            this.label96,
            this.label98,
            this.label97,
            this.label99,
            this.label101,
            this.label100,
            this.label104,
            this.label103,
            this.label102,
            this.label107,
            this.label106,
            this.label105});
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label55,
            this.label40,
            this.label86,
            this.label56,
            this.label41,
            this.label87,
            this.label60,
            this.label42,
            this.label88});
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label32,
            this.label33,
            this.label18});
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label31,
            this.comboBox3,
            this.comboBox2,
            this.label27,
            this.comboBox4});
            // 
            // FormNew950212
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dateTimePicker1,
            this.panel2,
            this.panel3,
            this.panel5,
            this.panel9,
            this.panel10,
            this.panel11,
            this.panel12,
            this.label12,
            this.label59,
            this.label13,
            this.label177,
            this.label14,
            this.label178,
            this.label15,
            this.label179,
            this.label16,
            this.label6,
            this.label180,
            this.label5,
            this.label181,
            this.label4,
            this.label182,
            this.label3,
            this.label11,
            this.label10,
            this.label8,
            this.label7,
            this.button1,
            this.button2,
            this.button3,
            this.button4,
            this.button5,
            this.button6,
            this.button7,
            this.button8,
            this.button9,
            this.button10,
            this.button11,
            this.button12,
            this.button13,
            this.button14,
            this.webBrowser1,
            this.groupBox5,
            this.groupBox6,
            this.groupBox7,
            this.groupBox8,
            this.groupBox9,
            this.groupBox10,
            this.groupBox11,
            this.groupBox12,
            this.groupBox13,
            this.groupBox14,
            this.groupBox15,
            this.groupBox16,
            this.label17,
            this.label183,
            this.label58,
            this.groupBox1,
            this.groupBox2,
            this.groupBox3,
            this.groupBox4,
            this.label9,
            this.textBox1,
            this.label66,
            this.comboBox1,
            this.panel1,
            this.panel7,
            this.panel8,
            this.panel4,
            this.panel6,
            this.statusBar1,
            this.toolBar1});
            this.ForeColor = System.Drawing.Color.White;
            this.Menu = this.mainMenu1;
            this.Name = "FormNew950212";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "股市技術分析";
            this.Load += new System.EventHandler(this.FormNew950212_Load);
            this.Resize += new System.EventHandler(this.FormNew950212_Resize);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
