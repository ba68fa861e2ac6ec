/*
 * Main window that ties two serial panels to a wave graph, generated parameter-send controls and a
 * MATLAB session that plans motions for the arm drawn in its figures. Data received on
 * serialPanel1 feeds waveGraph1, and the ButtonSend, ComboSend and graph controls write back
 * through the same panel. serialPanel2 carries servo values and the 7-byte temporary-parameter
 * frame. The first connect on serialPanel2 starts MATLAB through COM on a background worker, with
 * a text animation drawn meanwhile. Once MATLAB is ready, useMatlab turns on and the arm panel
 * appears. Each arm command writes inputs into MATLAB workspace variables, runs one of the script
 * strings and calls Deal, which reads the results into the display controls and sends them over
 * serialPanel2; the scripts pass state between runs through MATLAB globals such as inputq0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MLApp;

namespace 飞行器上位机
{
    public partial class MainForm : FormTemp
    {
        /// <summary>
        /// Built on the first press of the title-bar menu key and then reused; later presses only
        /// show or hide it.
        /// </summary>
        MenuForm mf = null;
        /// <summary>
        /// Hosted on tabPage8; its received data drives waveGraph1 and any serial-assistant window
        /// opened for it, and every parameter-send control writes through it.
        /// </summary>
        SerialPanel serialPanel1 = new SerialPanel();
        /// <summary>
        /// Hosted on tabPage12; its connect event starts or re-initialises MATLAB, and all servo
        /// values and temporary-parameter frames go out through it.
        /// </summary>
        SerialPanel serialPanel2 = new SerialPanel();
        /// <summary>
        /// Stays false until MATLAB has started and the start-up values are sent; while false,
        /// MainForm_SizeChanged keeps the arm panel hidden and a connect starts a load instead of
        /// re-running init.
        /// </summary>
        bool useMatlab = false;
        /// <summary>
        /// COM automation object for MATLAB, null until MatlabInit succeeds and set back to null
        /// when the form closes; every arm handler calls into it directly.
        /// </summary>
        MLApp.MLApp matlab = null;
        /// <summary>
        /// A Windows Forms timer, so T_Tick runs on the UI thread; it is enabled only while MATLAB
        /// is loading, and that state doubles as the flag that blocks a second load.
        /// </summary>
        Timer t = new Timer();

        /// <summary>
        /// Run once after MATLAB starts and again on each later connect: it sets the globals
        /// inputq0 (the starting joint pose) and endeffector to fixed values, clears the figure,
        /// draws the arm at inputq0 and draws a square with both diagonals whose corners sit at ±5
        /// on the X and Y axes.
        /// </summary>
        string init =
            "%变量定义和初始化\r\n" +
            "                        global inputq0 endeffector;\r\n" +
            "                        inputq0=[0;pi/2;pi/2;-0.698;0];\r\n" +
            "                        endeffector=2;\r\n" +
            "\r\n" +
            "                        %清空图像，并初始化图像\r\n" +
            "                        clf;\r\n" +
            "\r\n" +
            "                        [linksX, linksY, linksZ]=posi(inputq0);\r\n" +
            "                        plot3(linksX, linksY, linksZ,'r','linewidth',1); hold on;\r\n" +
            "                        plot3([-5 5], [-5 -5], [0 0],'r','linewidth',3); hold on;\r\n" +
            "                        plot3([5 -5], [5 5], [0 0],'r','linewidth',3); hold on;\r\n" +
            "                        plot3([5 5], [-5 5], [0 0],'r','linewidth',3); hold on;\r\n" +
            "                        plot3([-5 -5], [5 -5], [0 0],'r','linewidth',3); hold on;\r\n" +
            "                        plot3([-5 5], [-5 5], [0 0],'r','linewidth',3); hold on;\r\n" +
            "                        plot3([5 -5], [-5 5], [0 0],'r','linewidth',3); hold on;\r\n" +
            "                        xlabel('X(cm)');ylabel('Y(cm)');zlabel('Z(cm)');\r\n" +
            "                        grid on;%网格线";

        /// <summary>
        /// Point move: Robot1 plans from inputq0 to (inputposiX, inputposiY, inputposiZ), and posi
        /// gives the position of each link, whose sixth entry is the end point. Only when evennum
        /// comes back empty does it fill outputqq1..6 and OutputJoint1..5, animate each row of qAll
        /// and store the reached pose in inputq0. Otherwise it shows an error dialog and leaves
        /// those variables as they were.
        /// </summary>
        string pointControl =
            "global inputq0 endeffector;\r\n" +
            "\r\n" +
            "                                [q,qAll,tt,evennum] = Robot1( inputposiX,inputposiY,inputposiZ,inputq0 ,1.0);\r\n" +
            "                                [outputXX,outputYY,outputZZ]=posi(q);\r\n" +
            "                                outputX=outputXX(6);\r\n" +
            "                                outputY=outputYY(6);\r\n" +
            "                                outputZ=outputZZ(6);\r\n" +
            "                                if isempty(evennum)\r\n" +
            "    \r\n" +
            "                                %     outputq=q;outputq=outputq/pi*180;outputq(2)=outputq(2)-90;\r\n" +
            "                                %     outputjointall=outputq;\r\n" +
            "                                %     outputq=int16(180+(outputq+90)./180.*720); \r\n" +
            "                                [ outputjointall,outputnum ] = Theta2num( q,endeffector );\r\n" +
            "\r\n" +
            "                                outputqq1=outputnum(1);\r\n" +
            "                                outputqq2=outputnum(2);\r\n" +
            "                                outputqq3=outputnum(3);\r\n" +
            "                                outputqq4=outputnum(4);\r\n" +
            "                                outputqq5=outputnum(5);\r\n" +
            "                                outputqq6=outputnum(6);\r\n" +
            "\r\n" +
            "                                OutputJoint1=outputjointall(1);\r\n" +
            "                                OutputJoint2=outputjointall(2);\r\n" +
            "                                OutputJoint3=outputjointall(3);\r\n" +
            "                                OutputJoint4=outputjointall(4);\r\n" +
            "                                OutputJoint5=outputjointall(5);\r\n" +
            "\r\n" +
            "                                [joint23px,joint23py,joint23pz,p0] = Robot3( qAll,tt );\r\n" +
            "                                Robot4( joint23px,joint23py,joint23pz,p0);\r\n" +
            "                                axis([-20 40 -30 30 -40 0]);%设置xyz限制最大最小值\r\n" +
            "                                grid on;\r\n" +
            "    \r\n" +
            "                                rotate3d on;%可以用鼠标控制看3D图\r\n" +
            "                                hr=line('color', 'cyan','linewidth',1, 'erasemode', 'xor');\r\n" +
            "                                         for p=1:size(qAll,1),\r\n" +
            "                                             [x,y,z]=posi(qAll(p,:));\r\n" +
            "                                              %update the line segments, wrist axis and links\r\n" +
            "                                              set(hr,'xdata',x,'ydata',y,'zdata',z);\r\n" +
            "                                drawnow        \r\n" +
            "                                %延时（取消）    for ii=1:10000000,iii=ii^2;\r\n" +
            "                                %                             end\r\n" +
            "                                end \r\n" +
            "                                    inputq0=q';\r\n" +
            "    \r\n" +
            "                                else\r\n" +
            "                                    errordlg('输入坐标超出机械臂可操作范围','错误');\r\n" +
            "                                end";

        /// <summary>
        /// First stage of the trajectory move. The combo index is passed to Robot1 as
        /// endtypeinputtype+2, so indices 0..3 become 2..5. On success it sets OK to 1, puts the
        /// number of trajectory rows in times and keeps the rows in the global qAlltemp; on failure
        /// OK is -1.
        /// </summary>
        string endControl1 =
            "global inputq0 endeffector;\r\n" +
            "                                global qAlltemp;\r\n" +
            "                                [q,qAll,tt,evennum] = Robot1( endtypeinputposiX,endtypeinputposiY,endtypeinputposiZ,inputq0,endtypeinputtype+2.0 );\r\n" +
            "\r\n" +
            "                                if isempty(evennum)\r\n" +
            "                                  OK=1;\r\n" +
            "\r\n" +
            "                                  times=size(qAll,1);\r\n" +
            "                                  qAlltemp=qAll;\r\n" +
            "                                  inputq0=q';\r\n" +
            "                                else\r\n" +
            "                                    errordlg('输入坐标超出机械臂可操作范围','错误');\r\n" +
            "                                    OK=-1;\r\n" +
            "                                end";

        /// <summary>
        /// Second stage, run once per trajectory row: it reads row p of qAlltemp, where p is the
        /// 1-based index set by Bk_DoWork2, and turns it into servo values, joint angles and the
        /// end point for Deal to read.
        /// </summary>
        string endControl2 =
            "global endeffector;\r\n" +
            "                                global qAlltemp;\r\n" +
            "\r\n" +
            "                                [ outputjointall,outputnum ] = Theta2num( qAlltemp(p,:),endeffector );\r\n" +
            "                                        [outputXX,outputYY,outputZZ]=posi(qAlltemp(p,:));\r\n" +
            "                                        outputX=outputXX(6);\r\n" +
            "                                        outputY=outputYY(6);\r\n" +
            "                                        outputZ=outputZZ(6);\r\n" +
            "    \r\n" +
            "                                %     outputq=q;outputq=outputq/pi*180;outputq(2)=outputq(2)-90;\r\n" +
            "                                %     outputjointall=outputq;\r\n" +
            "                                %     outputq=int16(180+(outputq+90)./180.*720); \r\n" +
            "\r\n" +
            "                                outputqq1=outputnum(1);\r\n" +
            "                                outputqq2=outputnum(2);\r\n" +
            "                                outputqq3=outputnum(3);\r\n" +
            "                                outputqq4=outputnum(4);\r\n" +
            "                                outputqq5=outputnum(5);\r\n" +
            "                                outputqq6=outputnum(6);\r\n" +
            "\r\n" +
            "                                OutputJoint1=outputjointall(1);\r\n" +
            "                                OutputJoint2=outputjointall(2);\r\n" +
            "                                OutputJoint3=outputjointall(3);\r\n" +
            "                                OutputJoint4=outputjointall(4);\r\n" +
            "                                OutputJoint5=outputjointall(5);\r\n" +
            "\r\n" +
            "                                axis([-20 40 -30 30 -40 0]);\r\n" +
            "                                grid on;\r\n" +
            "\r\n" +
            "                                %         for ii=1:10000000,iii=ii^2;\r\n" +
            "                                %         end";

        /// <summary>
        /// Plans all four pick-and-place legs up front and stores each leg's outputs in MATLAB
        /// globals for auto1..auto4 to replay. AllOK stays -1 unless every leg solves, and each leg
        /// starts from the pose solved by the previous one through inputq0.
        /// </summary>
        string auto =
            "global inputq0 endeffector;\r\n" +
            "                        %获取输入\r\n" +
            "                        % autoinputposiX1\r\n" +
            "                        % autoinputposiY1\r\n" +
            "                        % autoinputposiZ1\r\n" +
            "                        % autoinputposiX2\r\n" +
            "                        % autoinputposiY2\r\n" +
            "                        % autoinputposiZ2\r\n" +
            "                        % endeffector\r\n" +
            "                        %设置\r\n" +
            "                        %outputX Y Z 空\r\n" +
            "                        AllOK=-1; %%%全部正常标志位，初始化为-1（不正常）\r\n" +
            "                        %%%用global传递参数\r\n" +
            "                        global outputnum1 outputnum2 outputnum2e outputnum3 outputnum3e outputnum4 outputnum4e;\r\n" +
            "                        % outputnum1 =[0 0 0 0 0 0];\r\n" +
            "                        % outputnum2 =[0 0 0 0 0 0];\r\n" +
            "                        % outputnum2e=[0 0 0 0 0 0];\r\n" +
            "                        % outputnum3 =[0 0 0 0 0 0];\r\n" +
            "                        % outputnum3e=[0 0 0 0 0 0];\r\n" +
            "                        % outputnum4 =[0 0 0 0 0 0];\r\n" +
            "                        % outputnum4e=[0 0 0 0 0 0];\r\n" +
            "                        global outputjointall1 outputjointall2 outputjointall3 outputjointall4;\r\n" +
            "                        % outputjointall1=[0 0 0 0 0];\r\n" +
            "                        % outputjointall2=[0 0 0 0 0];\r\n" +
            "                        % outputjointall3=[0 0 0 0 0];\r\n" +
            "                        % outputjointall4=[0 0 0 0 0];\r\n" +
            "                        global qAll1 tt1 qAll2 tt2 qAll3 tt3 qAll4 tt4;\r\n" +
            "                        %% 1 %%%%%%%%%%%%%%%%\r\n" +
            "                        [q1,qAll1,tt1,evennum1] = Robot1( autoinputposiX1,autoinputposiY1,autoinputposiZ1+3,inputq0 ,1.0);\r\n" +
            "                        if isempty(evennum1)\r\n" +
            "                            [ outputjointall1,outputnum1 ] = Theta2num( q1,5 );\r\n" +
            "                            %times1=size(qAll1,1);\r\n" +
            "                            inputq0=q1';\r\n" +
            "                            %% 2 %%%%%%%%%%%%%%%%\r\n" +
            "                            [q2,qAll2,tt2,evennum2] = Robot1( autoinputposiX1,autoinputposiY1,autoinputposiZ1,inputq0 ,1.0);\r\n" +
            "                            if isempty(evennum2)    \r\n" +
            "                                [ outputjointall2,outputnum2 ] = Theta2num( q2,5 );\r\n" +
            "                                e=endeffector*(630-350)/5+350;\r\n" +
            "                                outputnum2e=outputnum2;\r\n" +
            "                                outputnum2e(6)=e;\r\n" +
            "                                %times2=size(qAll2,1);\r\n" +
            "                                inputq0=q2';\r\n" +
            "                                %% 3 %%%%%%%%%%%%%%%%\r\n" +
            "                                [q3,qAll3,tt3,evennum3] = Robot1( autoinputposiX2,autoinputposiY2,autoinputposiZ2+3,inputq0,1.0 );\r\n" +
            "                                if isempty(evennum3)     \r\n" +
            "                                    [ outputjointall3,outputnum3 ] = Theta2num( q3,endeffector );\r\n" +
            "                                    e=(5*(630-350)/5+350);\r\n" +
            "                                    outputnum3e=outputnum3;\r\n" +
            "                                    outputnum3e(6)=e;\r\n" +
            "                                    %times3=size(qAll3,1);\r\n" +
            "                                    inputq0=q3';\r\n" +
            "                                    %% 4 %%%%%%%%%%%%%%%%\r\n" +
            "                                    [q4,qAll4,tt4,evennum4] = Robot1( autoinputposiX2,autoinputposiY2,autoinputposiZ2,inputq0,1.0 );\r\n" +
            "                                    if isempty(evennum4)    \r\n" +
            "                                        [ outputjointall4,outputnum4 ] = Theta2num( q4,endeffector );\r\n" +
            "                                    e=(5*(630-350)/5+350);\r\n" +
            "                                    outputnum4e=outputnum4;\r\n" +
            "                                    outputnum4e(6)=e;\r\n" +
            "                                        %times4=size(qAll4,1);\r\n" +
            "                                        inputq0=q4'; \r\n" +
            "                                    %%%全部正常标志位\r\n" +
            "                                        AllOK=1;    \r\n" +
            "                                    else\r\n" +
            "                                        errordlg('输入坐标超出机械臂可操作范围','错误');  \r\n" +
            "                                    end\r\n" +
            "                                else\r\n" +
            "                                    errordlg('输入坐标超出机械臂可操作范围','错误');  \r\n" +
            "                                end\r\n" +
            "                            else\r\n" +
            "                                errordlg('输入坐标超出机械臂可操作范围','错误');  \r\n" +
            "                            end  \r\n" +
            "                        else\r\n" +
            "                            errordlg('输入坐标超出机械臂可操作范围','错误');  \r\n" +
            "                        end";

        /// <summary>
        /// Replays leg 1, planned by auto: it copies that leg's stored servo values and joint
        /// angles into the variables Deal reads, then draws the leg and animates each row of qAll1.
        /// </summary>
        string auto1 =
            "%% 1 %%%%%%%\r\n" +
            "                        global outputnum1 outputjointall1 qAll1 tt1;\r\n" +
            "                        outputqq1=outputnum1(1);\r\n" +
            "                        outputqq2=outputnum1(2);\r\n" +
            "                        outputqq3=outputnum1(3);\r\n" +
            "                        outputqq4=outputnum1(4);\r\n" +
            "                        outputqq5=outputnum1(5);\r\n" +
            "                        outputqq6=outputnum1(6);\r\n" +
            "\r\n" +
            "                        OutputJoint1=outputjointall1(1);\r\n" +
            "                        OutputJoint2=outputjointall1(2);\r\n" +
            "                        OutputJoint3=outputjointall1(3);\r\n" +
            "                        OutputJoint4=outputjointall1(4);\r\n" +
            "                        OutputJoint5=outputjointall1(5);\r\n" +
            "                        %输出endeffector\r\n" +
            "                        [joint23px,joint23py,joint23pz,p0] = Robot3( qAll1,tt1 );\r\n" +
            "                        Robot4( joint23px,joint23py,joint23pz,p0);\r\n" +
            "                        axis([-20 40 -30 30 -40 0]);\r\n" +
            "                        grid on;\r\n" +
            "\r\n" +
            "                        rotate3d on;\r\n" +
            "                        hr=line('color', 'cyan','linewidth',1, 'erasemode', 'xor');\r\n" +
            "                                  for p=1:size(qAll1,1)%(uint32)times1 \r\n" +
            "                                    [x,y,z]=posi(qAll1(p,:));\r\n" +
            "                                    %update the line segments, wrist axis and links\r\n" +
            "                                    set(hr,'xdata',x,'ydata',y,'zdata',z);\r\n" +
            "                                    drawnow        \r\n" +
            "                        %             for ii=1:10000000,iii=ii^2;\r\n" +
            "                        %             end\r\n" +
            "                                 end\r\n" +
            "                        %%%%%%%%发送%%%%%%%%%\r\n" +
            "                        %pause(2);\r\n" +
            "                        %延时2s=2000ms";

        /// <summary>
        /// Does the same for leg 2 with outputnum2, outputjointall2 and qAll2. It reads outputnum2,
        /// not outputnum2e, so the sixth value is the one Theta2num returned.
        /// </summary>
        string auto2 =
            "%% 2 %%%%%%%\r\n" +
            "                        global outputnum2 outputjointall2 qAll2 tt2;\r\n" +
            "                        outputqq1=outputnum2(1);\r\n" +
            "                        outputqq2=outputnum2(2);\r\n" +
            "                        outputqq3=outputnum2(3);\r\n" +
            "                        outputqq4=outputnum2(4);\r\n" +
            "                        outputqq5=outputnum2(5);\r\n" +
            "                        outputqq6=outputnum2(6);\r\n" +
            "\r\n" +
            "                        OutputJoint1=outputjointall2(1);\r\n" +
            "                        OutputJoint2=outputjointall2(2);\r\n" +
            "                        OutputJoint3=outputjointall2(3);\r\n" +
            "                        OutputJoint4=outputjointall2(4);\r\n" +
            "                        OutputJoint5=outputjointall2(5);\r\n" +
            "                        %直接显示endeffector 5\r\n" +
            "                        [joint23px,joint23py,joint23pz,p0] = Robot3( qAll2,tt2 );\r\n" +
            "                        Robot4( joint23px,joint23py,joint23pz,p0);\r\n" +
            "                        axis([-20 40 -30 30 -40 0]);\r\n" +
            "                        grid on;\r\n" +
            "\r\n" +
            "                        rotate3d on;\r\n" +
            "                        hr=line('color', 'cyan','linewidth',1, 'erasemode', 'xor');\r\n" +
            "                                for p=1:size(qAll2,1),\r\n" +
            "                                    [x,y,z]=posi(qAll2(p,:));\r\n" +
            "                                    %update the line segments, wrist axis and links\r\n" +
            "                                    set(hr,'xdata',x,'ydata',y,'zdata',z);\r\n" +
            "                                    drawnow        \r\n" +
            "                        %             for ii=1:10000000,iii=ii^2;\r\n" +
            "                        %             end\r\n" +
            "                                    end\r\n" +
            "                        %%%%%%%%发送%%%%%%%%%\r\n" +
            "                        %pause(2);\r\n" +
            "                        %延时2s=2000ms";

        /// <summary>
        /// Leg 3 sets only servo values, so Deal still shows the joint angles left by auto2. It
        /// also overwrites the global endeffector with AutoInputEndeffector, which btStart_Click
        /// set from dsJia.
        /// </summary>
        string auto3 =
            "%% 3 %%%%%%%\r\n" +
            "                        global outputnum3 endeffector;\r\n" +
            "                        outputqq1=outputnum3(1);\r\n" +
            "                        outputqq2=outputnum3(2);\r\n" +
            "                        outputqq3=outputnum3(3);\r\n" +
            "                        outputqq4=outputnum3(4);\r\n" +
            "                        outputqq5=outputnum3(5);\r\n" +
            "                        outputqq6=outputnum3(6);\r\n" +
            "                        %设定的endeffector,并直接显示\r\n" +
            "                        endeffector=AutoInputEndeffector;\r\n" +
            "                        %%%%%%%%发送%%%%%%%%%\r\n" +
            "                        %pause(2);\r\n" +
            "                        %延时2s=2000ms";

        /// <summary>
        /// Publishes leg 4's servo values the same way as auto3.
        /// </summary>
        string auto4 =
            "%% 4 %%%%%%%\r\n" +
            "                        global outputnum4;\r\n" +
            "                        outputqq1=outputnum4(1);\r\n" +
            "                        outputqq2=outputnum4(2);\r\n" +
            "                        outputqq3=outputnum4(3);\r\n" +
            "                        outputqq4=outputnum4(4);\r\n" +
            "                        outputqq5=outputnum4(5);\r\n" +
            "                        outputqq6=outputnum4(6);";

        /// <summary>
        /// Loading frames, each with one more dot; T_Tick cycles through them by index modulo the
        /// array length.
        /// </summary>
        string[] shows = { "matlab加载中", "matlab加载中.", "matlab加载中..", "matlab加载中...", "matlab加载中....", "matlab加载中.....", "matlab加载中......" };
        /// <summary>
        /// Frame counter for T_Tick; it is never reset, so a later load continues from where the
        /// last one stopped.
        /// </summary>
        byte showsCnt = 0;
        /// <summary>
        /// Set by btStopControl_Click and cleared at the start of Bk_DoWork2; the worker checks it
        /// after each trajectory step.
        /// </summary>
        bool stop = false;
        /// <summary>
        /// Checked only between the stages of btStart_Click. That handler runs on the UI thread, so
        /// it lets pending clicks, such as one on the stop button, through before each check.
        /// </summary>
        bool stopAuto = false;

        /// <summary>
        /// The designer controls must exist before anything here touches them, so
        /// InitializeComponent runs first. The remaining steps wire the serial panels, restore
        /// settings and add the generated controls with their resize handlers.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            serialPanel1.Dock = DockStyle.Fill;
            // Every packet serialPanel1 receives is passed to the wave graph.
            serialPanel1.OnRec += waveGraph1.OnRec;
            tabPage8.Controls.Add(serialPanel1);

            serialPanel2.Dock = DockStyle.Fill;
            // Connecting this panel is what starts MATLAB (see SerialPanel2_LinkedEvent).
            serialPanel2.LinkedEvent += SerialPanel2_LinkedEvent;
            tabPage12.Controls.Add(serialPanel2);

            this.KeyPreview = true;
            
            IconMouseEnter += MainForm_IconMouseEnter;
            IconMouseLeave += MainForm_IconMouseLeave;

            // The largest size is the primary screen's working area, and the form starts
            // maximised, so MainForm_SizeChanged lays out splitContainer1 to fit it at once.
            this.MinimumSize = new Size(400, 320);
            this.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            this.WindowState = FormWindowState.Maximized;

            // Restores the series chosen for each of the nine graph lines; MainForm_FormClosing
            // saves them back in the same order.
            waveGraph1.Lines[0].series.SelectedIndex = Properties.Settings.Default.line0;
            waveGraph1.Lines[1].series.SelectedIndex = Properties.Settings.Default.line1;
            waveGraph1.Lines[2].series.SelectedIndex = Properties.Settings.Default.line2;
            waveGraph1.Lines[3].series.SelectedIndex = Properties.Settings.Default.line3;
            waveGraph1.Lines[4].series.SelectedIndex = Properties.Settings.Default.line4;
            waveGraph1.Lines[5].series.SelectedIndex = Properties.Settings.Default.line5;
            waveGraph1.Lines[6].series.SelectedIndex = Properties.Settings.Default.line6;
            waveGraph1.Lines[7].series.SelectedIndex = Properties.Settings.Default.line7;
            waveGraph1.Lines[8].series.SelectedIndex = Properties.Settings.Default.line8;

            // 33 names, taken three at a time: entry i goes to tabPages[i / 3], and byte1s and
            // byte2s give its two command bytes at the same index, so the three arrays must keep
            // the same order and length.
            String[] names =
                { "Offset_x", "Offset_y", "Offset_z",
            "P_X", "I_X", "D_X",
            "P_Y", "I_Y", "D_Y",
            "P_Z", "I_Z", "D_Z",
            "P_dx", "I_dx", "D_dx",
            "P_dy", "I_dy", "D_dy",
            "P_dz", "I_dz", "D_dz",
            "P_Vx", "I_Vx", "D_Vx",
            "P_Vy", "I_Vy", "D_Vy",
            "P_H", "I_H", "D_H",
            "P_dh", "I_dh", "D_dh"
            };
            // A new array whose entries all keep their default value, so every generated button
            // gets the same byte1.
            Byte[] byte1s = new Byte[names.Length];
            Byte[] byte2s = new Byte[] {0x30,0x31,0x32,0x00,0x01,0x02,
                                        0x10,0x11,0x12,0x20,0x21,0x22,
                                        0x03,0x04,0x05,0x13,0x14,0x15,
                                        0x23,0x24,0x25,0x50,0x51,0x52,
                                        0x53,0x54,0x55,0x60,0x61,0x62,
                                        0x63,0x64,0x65};
            // Eleven pages for 33 names at three per page; adding a name without adding a page
            // here would index past the end of this array.
            TabPage[] tabPages = {tabPage5,tabPage16,tabPage17,tabPage18,
            tabPage19,tabPage20,tabPage21,tabPage13,tabPage14,tabPage10,tabPage11};

            // Example: i = 4 is "I_X", which lands on tabPages[1] (tabPage16) in row 4 % 3 = 1, so
            // Top = 90 and byte2 = 0x01.
            for (int i = 0; i < names.Length; i++)
            {
                ButtonSend b = new ButtonSend();
                b.Left = 10;
                // Rows are 50 px apart starting at 40, so the three rows sit at 40, 90 and 140.
                b.Top = (i % 3) * 50 + 40;
                b.LabelText = names[i];
                b.byte1 = byte1s[i];
                b.byte2 = byte2s[i];
                b.WriteEvent += serialPanel1.Write;
                tabPages[i / 3].Controls.Add(b);
                // This runs once per button, so each page gets three identical handlers. Each
                // handler widens every control on the page to the page width less 20.
                tabPages[i / 3].SizeChanged += (sender, e) =>
                {
                    TabPage o = (TabPage)sender;
                    foreach (Control c in o.Controls)
                    { c.Width = o.Width - 20; }
                };
            }
            // A single extra send button on tabPage15, with its own byte2 and byte1 set to 0.
            ButtonSend button = new ButtonSend();
            button.Left = 10;
            button.Top = 40;
            button.LabelText = "高度";
            button.WriteEvent += serialPanel1.Write;
            button.byte1 = 0;
            button.byte2 = 0x66;
            // The handler is attached before the button is added, so it applies to the button
            // whenever the page is later resized.
            tabPage15.SizeChanged += (sender, e) =>
            {
                TabPage o = (TabPage)sender;
                foreach (Control c in o.Controls)
                { c.Width = o.Width - 20; }
            };
            tabPage15.Controls.Add(button);

            // Starts tabPage4 with four ComboSend rows; tabPage4_SizeChanged stacks them, and the
            // "添加发送" menu adds more.
            for (int i = 0; i < 4; i++)
            {
                ComboSend cs = new ComboSend();
                cs.Write += serialPanel1.Write;
                tabPage4.Controls.Add(cs);
            }
            
            // The combo on tabPage25 lists the names in global.listTemp1 in order, so its
            // SelectedIndex indexes that same list when the frame is built.
            ComboBox combo = new ComboBox();
            combo.Left = 10;
            combo.Top = 50;
            combo.Font = new System.Drawing.Font("宋体", 11F);
            for(int i = 0; i < global.listTemp1.Count; i++)
            {
                combo.Items.Add(global.listTemp1[i].Name);
            }
            DataShowSet data = new DataShowSet();
            data.Top = 80;
            data.LabelText = "临时参数1";
            data.CanSet = true;
            // Its Left and Width are set only by the tabPage25 resize handler below.
            Button bt = new Button();
            
            bt.Top = 80;
            bt.Text = "修改临时参数";
            // Builds a 7-byte frame: 0xf0, then the chosen item's byte1 and byte2, then the value
            // as a 4-byte float.
            bt.Click += (d, e) =>
            {
                byte[] s = new byte[7];
                s[0] = 0xf0;
                // SelectedIndex is -1 until the user picks an item; nothing is sent then.
                if (combo.SelectedIndex < 0) return;
                s[1] = global.listTemp1[combo.SelectedIndex].byte1;
                s[2] = global.listTemp1[combo.SelectedIndex].byte2;
                // BitConverter returns bytes in machine order, which is little-endian on x86.
                // Reversing them puts the most significant byte first; for example, 1.0f goes from
                // 00 00 80 3F to 3F 80 00 00.
                float value = (float)data.Value;
                Array.Copy(BitConverter.GetBytes(value), 0, s, 3, 4);
                Array.Reverse(s, 3, 4);
                // Unlike the parameter buttons, this frame goes to the arm's serial panel.
                serialPanel2.Write(s, 0, s.Length);
            };
            tabPage25.Controls.Add(combo);
            tabPage25.Controls.Add(bt);
            tabPage25.Controls.Add(data);

            // Example with the page 335 wide: the combo gets Left 33 and Width 268, the value box
            // and button are each 111 wide, and the button's Left is 33 + 268 - 111 = 190, so its
            // right edge lines up with the combo's.
            tabPage25.SizeChanged += (sender, e) =>
              {
                  combo.Left = tabPage25.Width/10;
                  combo.Width = tabPage25.Width * 4 / 5;
                  data.Width = tabPage25.Width / 3;
                  data.Left = tabPage25.Width / 10;
                  bt.Width = tabPage25.Width / 3;
                  bt.Left = combo.Left + combo.Width - bt.Width;
              };

            // The order of these items matters: the handlers below reach them by index, and the
            // title-bar menu copies them in this order.
            ContextMenu cm = new ContextMenu();
            cm.MenuItems.Add("重新加载...");
            cm.MenuItems[0].MenuItems.Add("参数曲线序号表.xls");
            cm.MenuItems[0].MenuItems.Add("临时指令指令表2.xls");
            cm.MenuItems[0].MenuItems.Add("临时指令指令表.xls");
            // Reloads the wave graph legend from the chosen file; cancelling the dialog changes
            // nothing.
            cm.MenuItems[0].MenuItems[0].Click += (d, e) =>
              {
                  OpenFileDialog fd = new OpenFileDialog();
                  fd.InitialDirectory = Environment.CurrentDirectory;
                  if (fd.ShowDialog() == DialogResult.OK)
                  {
                      waveGraph1.legend1.ResetItems(fd.FileName);
                  }
              };
            // After the command table is reloaded, each ComboSend on tabPage4 reloads its items.
            // The as-cast assumes that page holds only ComboSend controls, which is all the shown
            // code ever adds there.
            cm.MenuItems[0].MenuItems[1].Click += (d, e) =>
              {
                  OpenFileDialog fd = new OpenFileDialog();
                  fd.InitialDirectory = Environment.CurrentDirectory;
                  if (fd.ShowDialog() == DialogResult.OK)
                  {
                      global.LoadTemp2(fd.FileName);
                      for (int i = 0; i < tabPage4.Controls.Count; i++)
                      {
                          ComboSend c = tabPage4.Controls[i] as ComboSend;
                          c.LoadItems();
                      }
                  }
              };
            // Reloads listTemp1 and rebuilds the combo, so SelectedIndex keeps indexing the same
            // list the frame builder reads.
            cm.MenuItems[0].MenuItems[2].Click += (d, e) =>
              {
                  OpenFileDialog fd = new OpenFileDialog();
                  fd.InitialDirectory = Environment.CurrentDirectory;
                  if (fd.ShowDialog() == DialogResult.OK)
                  {
                      global.LoadTemp1(fd.FileName);
                      combo.Items.Clear();
                      for (int i = 0; i < global.listTemp1.Count; i++)
                      {
                          combo.Items.Add(global.listTemp1[i].Name);
                      }
                  }
              };
            cm.MenuItems.Add("串口助手");
            cm.MenuItems[1].MenuItems.Add("飞行器");
            cm.MenuItems[1].MenuItems.Add("机械臂");

            // Opens a serial-assistant window on serialPanel1 that receives its data and writes
            // through it.
            cm.MenuItems[1].MenuItems[0].Click += (d, e) =>
              {
                  MySerial ms = new MySerial();
                  serialPanel1.OnRec += ms.OnRec;
                  ms.Write += serialPanel1.Write;
                  ms.WriteLine += serialPanel1.Write;
                  ms.Show();
                  // Unsubscribes the window when it closes, so the panel stops passing data to a
                  // form that is gone.
                  ms.FormClosing += (f, i) =>
                    {
                        serialPanel1.OnRec -= ms.OnRec;
                    };
              };

            // Does the same for serialPanel2.
            cm.MenuItems[1].MenuItems[1].Click += (d, e) =>
              {
                  MySerial ms = new MySerial();
                  serialPanel2.OnRec += ms.OnRec;
                  ms.Write += serialPanel2.Write;
                  ms.WriteLine += serialPanel2.Write;
                  ms.Show();
                  ms.FormClosing += (f, i) =>
                  {
                      serialPanel2.OnRec -= ms.OnRec;
                  };
              };
            this.ContextMenu = cm;

            // 标题栏菜单键：在键下方弹出右键菜单的各项，再按一次收起
            MoreMouseDown += (sender, e) =>
            {
                // The menu is built from cm only once, so context-menu items added afterwards do
                // not appear in it.
                if (mf == null)
                {
                    mf = new MenuForm();
                    mf.StartPosition = FormStartPosition.Manual;
                    mf.Width = 360;
                    // 菜单项停靠在顶部，后加的在上，所以倒序加入使显示顺序与右键菜单相同
                    for (int g = cm.MenuItems.Count - 1; g >= 0; g--)
                        for (int i = cm.MenuItems[g].MenuItems.Count - 1; i >= 0; i--)
                        {
                            // action is declared inside the loop, so each click handler captures
                            // its own menu item, not the last one the loop reached.
                            MenuItem action = cm.MenuItems[g].MenuItems[i];
                            // Trailing dots are trimmed from the group name: "重新加载..." plus an
                            // item gives "重新加载 参数曲线序号表.xls".
                            mf.Add(cm.MenuItems[g].Text.TrimEnd('.') + " " + action.Text);
                            mf.MenuItems[mf.MenuItems.Count - 1].Click += (d, a) =>
                            {
                                mf.Hide();
                                action.PerformClick();
                            };
                        }
                    // 50 px per entry: the five submenu items give a height of 250.
                    mf.Height = mf.MenuItems.Count * 50;
                }
                if (mf.Visible)
                    mf.Hide();
                else
                {
                    // 菜单键靠近右边缘，菜单超出屏幕时左移
                    Point pos = PointToScreen(MorePos);
                    mf.Location = new Point(Math.Min(pos.X, Screen.FromControl(this).WorkingArea.Right - mf.Width), pos.Y);
                    mf.Show(this);
                }
            };




            // Adds one more ComboSend row on demand. Its items are loaded at once, since it was
            // not present when the table was last reloaded.
            this.tabPage4.ContextMenu = new ContextMenu();
            this.tabPage4.ContextMenu.MenuItems.Add("添加发送");
            this.tabPage4.ContextMenu.MenuItems[0].Click += (sender, e) =>
            {
                // Scrolling back to the top first makes the Top values set during layout count
                // from the unscrolled origin.
                tabPage4.AutoScrollPosition = new Point(0, 0);
                ComboSend cs = new ComboSend();
                cs.Write += serialPanel1.Write;
                cs.LoadItems();
                tabPage4.Controls.Add(cs);
                // The resize handler takes null arguments because it reads only tabPage4, so it
                // can be called directly to place the new row.
                tabPage4_SizeChanged(null, null);
            };

            // Commands issued from the graph also go out through serialPanel1.
            waveGraph1.Write += serialPanel1.Write;
        }
        private void MainForm_IconMouseLeave(object sender, EventArgs e)
        {
        }

        private void MainForm_IconMouseEnter(object sender, EventArgs e)
        {
        }

        private void MainForm_Click1(object sender, EventArgs e)
        {

        }

        private void MainForm_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// splitContainer1 sits at (10, 50), so shrinking it by 20 across and 60 down leaves equal
        /// side margins. Until MATLAB is in use, the lower panel stays collapsed with a fixed
        /// splitter.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            splitContainer1.Size = new Size(Width - 20, Height - 60);

            if (!useMatlab)
            {
                splitContainer4.Visible = false;
                splitContainer3.SplitterWidth = 20;
                // The splitter goes to the very bottom, which gives waveGraph1 the whole height;
                // this is skipped while the container has no height.
                if (splitContainer3.Height > 0) splitContainer3.SplitterDistance = splitContainer3.Height;
                splitContainer3.IsSplitterFixed = true;
            }
        }

        private void splitContainer2_Panel1_SizeChanged(object sender, EventArgs e)
        {
            // A panel narrower than the borders, as during the first layout under Mono, would
            // give a negative width, which ItemSize refuses.
            if (splitContainer2.Panel1.Width > 5) tabControl5.ItemSize = new Size((splitContainer2.Panel1.Width - 5) / 2, tabControl5.ItemSize.Height);
        }

        /// <summary>
        /// Closes both serial panels, shuts MATLAB down if it was started and saves the nine
        /// graph-line choices restored by the constructor.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            serialPanel1.Close();
            serialPanel2.Close();
            if (matlab != null)
            {
                matlab.Execute("clear all");
                matlab.Execute("close all");
                matlab.Quit();
                matlab = null;
            }
            Properties.Settings.Default.line0 = waveGraph1.Lines[0].series.SelectedIndex;
            Properties.Settings.Default.line1 = waveGraph1.Lines[1].series.SelectedIndex;
            Properties.Settings.Default.line2 = waveGraph1.Lines[2].series.SelectedIndex;
            Properties.Settings.Default.line3 = waveGraph1.Lines[3].series.SelectedIndex;
            Properties.Settings.Default.line4 = waveGraph1.Lines[4].series.SelectedIndex;
            Properties.Settings.Default.line5 = waveGraph1.Lines[5].series.SelectedIndex;
            Properties.Settings.Default.line6 = waveGraph1.Lines[6].series.SelectedIndex;
            Properties.Settings.Default.line7 = waveGraph1.Lines[7].series.SelectedIndex;
            Properties.Settings.Default.line8 = waveGraph1.Lines[8].series.SelectedIndex;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Shared by the pages that hold a nested TabControl as their first child; it spreads that
        /// control's tabs across the page.
        /// </summary>
        private void TabPage_SizeChanged(object sender, EventArgs e)
        {
            TabPage tp = sender as TabPage;
            if (tp != null)
            {
                if (tp.Controls.Count > 0)
                {
                    TabControl tc = tp.Controls[0] as TabControl;
                    if (tc != null)
                    {
                        // Example: tabPage1 at 186 wide holds tabControl2, which has 3 tabs, so
                        // each tab is (186 - 12) / 3 = 58 wide.
                        tc.ItemSize = new Size((tp.Width - 12) / tc.TabPages.Count, tc.ItemSize.Height);
                    }
                }
            }
        }

        private void splitContainer2_Panel2_SizeChanged(object sender, EventArgs e)
        {
            // Four fixed-width tabs share the panel width; a 194 px panel gives (194 - 3) / 4 =
            // 47.
            tabControl1.ItemSize = new Size((splitContainer2.Panel2.Width - 3) / 4, tabControl1.ItemSize.Height);
        }

        /// <summary>
        /// Three columns at 0, 1/3 and 2/3 of the width (start point, target point, grip and
        /// buttons), with rows at 1/7, 3/7 and 5/7 of the height.
        /// </summary>
        private void tabPage24_SizeChanged(object sender, EventArgs e)
        {
            // With the page 79 high, the rows fall at 11, 33 and 56.
            dsStx2.Location = new Point(10, tabPage24.Height / 7);
            dsSty2.Location = new Point(10, tabPage24.Height * 3 / 7);
            dsStz2.Location = new Point(10, tabPage24.Height * 5 / 7);
            // Each column is a third of the width less 20, so a 335 px page gives 91 px fields.
            dsStx2.Width = tabPage24.Width / 3 - 20;
            dsSty2.Width = dsStx2.Width;
            dsStz2.Width = dsStx2.Width;

            dsDstx2.Location = new Point(tabPage24.Width / 3, tabPage24.Height / 7);
            dsDsty2.Location = new Point(tabPage24.Width / 3, tabPage24.Height * 3 / 7);
            dsDstz2.Location = new Point(tabPage24.Width / 3, tabPage24.Height * 5 / 7);
            dsDstx2.Width = tabPage24.Width / 3 - 20;
            dsDsty2.Width = dsDstx2.Width;
            dsDstz2.Width = dsDstx2.Width;

            dsJia.Location = new Point(tabPage24.Width * 2 / 3, tabPage24.Height / 7);
            dsJia.Width = tabPage24.Width / 3 - 20;
            btStart.Location = new Point(tabPage24.Width * 2 / 3, tabPage24.Height * 3 / 7 + 5);
            btStart.Width = tabPage24.Width / 3 - 20;
            btStopAuto.Location = new Point(tabPage24.Width * 2 / 3, tabPage24.Height * 5 / 7 + 5);
            btStopAuto.Width = tabPage24.Width / 3 - 20;
        }

        /// <summary>
        /// Joint angles fill the left half at the odd twelfths 1, 3, 5, 7 and 9 of the height. The
        /// current point and endeffector fill the right half, with endeffector at 9/12 so it lines
        /// up with ds5.
        /// </summary>
        private void splitContainer4_Panel2_SizeChanged(object sender, EventArgs e)
        {
            // Example: a panel 105 high puts the rows at 8, 26, 43, 61 and 78.
            ds1.Location = new Point(10, splitContainer4.Panel2.Height / 12);
            ds2.Location = new Point(10, (splitContainer4.Panel2.Height * 3) / 12);
            ds3.Location = new Point(10, (splitContainer4.Panel2.Height * 5) / 12);
            ds4.Location = new Point(10, (splitContainer4.Panel2.Height * 7) / 12);
            ds5.Location = new Point(10, (splitContainer4.Panel2.Height * 9) / 12);

            dscurx.Location = new Point(splitContainer4.Panel2.Width / 2 + 10, splitContainer4.Panel2.Height / 12);
            dscury.Location = new Point(splitContainer4.Panel2.Width / 2 + 10, splitContainer4.Panel2.Height * 3 / 12);
            dscurz.Location = new Point(splitContainer4.Panel2.Width / 2 + 10, splitContainer4.Panel2.Height * 5 / 12);
            dsef.Location = new Point(splitContainer4.Panel2.Width / 2 + 10, splitContainer4.Panel2.Height * 9 / 12);

            // Every display box takes ds1's width, so ds1 must be sized before the others copy it.
            ds1.Width = splitContainer4.Panel2.Width / 2 - 20;
            ds2.Width = ds1.Width;
            ds3.Width = ds1.Width;
            ds4.Width = ds1.Width;
            ds5.Width = ds1.Width;

            dscurx.Width = ds1.Width;
            dscury.Width = ds1.Width;
            dscurz.Width = ds1.Width;
            dsef.Width = ds1.Width;
        }

        /// <summary>
        /// Target fields go in the left half; the trajectory combo, start button and stop button go
        /// in the right half. The buttons and combo are sized from dsdstx.Width, so that width must
        /// be set first.
        /// </summary>
        private void tabPage23_SizeChanged(object sender, EventArgs e)
        {
            dsdstx.Location = new Point(10, tabPage23.Height / 7);
            dsdsty.Location = new Point(10, (tabPage23.Height * 3) / 7);
            dsdstz.Location = new Point(10, (tabPage23.Height * 5) / 7);
            dsdstx.Width = tabPage23.Width / 2 - 20;
            dsdsty.Width = dsdstx.Width;
            dsdstz.Width = dsdstx.Width;

            btEnd.Location = new Point(tabPage23.Width / 2 + 10, tabPage23.Height * 3 / 7 + 5);
            btEnd.Width = dsdstx.Width - 20;
            btStopControl.Location = new Point(tabPage23.Width / 2 + 10, tabPage23.Height * 5 / 7 + 5);
            btStopControl.Width = dsdstx.Width - 20;

            comboBoxEx1.Location = new Point(tabPage23.Width / 2 + 10, 10);
            comboBoxEx1.Width = dsdstx.Width - 20;
        }

        /// <summary>
        /// tabControl9 fills splitContainer4.Panel1, which sits inside this panel, so its five tabs
        /// are sized from that inner width.
        /// </summary>
        private void splitContainer3_Panel2_SizeChanged(object sender, EventArgs e)
        {
            tabControl9.ItemSize = new Size((splitContainer4.Panel1.Width - 3) / 5, tabControl9.ItemSize.Height);
        }

        /// <summary>
        /// Target fields go in the left half, with the start button at the height of the third
        /// field.
        /// </summary>
        private void tabPage22_SizeChanged(object sender, EventArgs e)
        {
            dsx.Location = new Point(10, tabPage22.Height / 7);
            dsy.Location = new Point(10, (tabPage22.Height * 3) / 7);
            dsz.Location = new Point(10, (tabPage22.Height * 5) / 7);
            dsx.Width = tabPage22.Width / 2 - 20;
            dsy.Width = dsx.Width;
            dsz.Width = dsx.Width;

            btPoint.Location = new Point(tabPage22.Width / 2 + 10, tabPage22.Height * 5 / 7 + 5);
            btPoint.Width = dsx.Width - 20;
        }

        /// <summary>
        /// keyData includes any modifier flags, so only a plain A or S matches. Each is handled
        /// here, before the focused control, and then still passed on to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Space:
                    break;
                case Keys.A:
                    serialPanel1.Send7(2, 10, 10, 10, 10, 10);
                    break;
                case Keys.S:
                    serialPanel1.Send7(2, 176, 176, 176, 176, 176);
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// On the first connect this starts the MATLAB load. Once MATLAB is running, a reconnect
        /// re-runs init and sends the same six start-up values as the load does.
        /// </summary>
        private void SerialPanel2_LinkedEvent()
        {
            if (!useMatlab)
            {
                // The timer runs while MATLAB loads; a connect meanwhile starts no second load.
                if (t.Enabled) return;
                // Opens the lower panel to a third of the height, where T_Tick draws the loading
                // text.
                splitContainer3.SplitterDistance = splitContainer3.Height * 2 / 3;
                splitContainer3.IsSplitterFixed = false;
                // Tick is subscribed on each connect before MATLAB is ready, so the earlier
                // subscription is removed first and T_Tick runs once per tick.
                t.Enabled = true;
                t.Interval = 500;
                t.Tick -= T_Tick;
                t.Tick += T_Tick;
                t.Start();
                // MatlabInit runs off the UI thread so the window and the timer animation keep
                // responding while MATLAB starts.
                BackgroundWorker bk = new BackgroundWorker();
                bk.DoWork += Bk_DoWork;
                bk.RunWorkerCompleted += Bk_RunWorkerCompleted;
                bk.RunWorkerAsync();
            }
            else
            {
                matlab.Execute(init);
                // Six fixed values, one for each channel 0..5 of the arm link; the same set is
                // sent after a successful load and at the end of the btASet sequence.
                serialPanel2.SendFloat(0, 0, 640);
                serialPanel2.SendFloat(0, 1, 900);
                serialPanel2.SendFloat(0, 2, 180);
                serialPanel2.SendFloat(0, 3, 700);
                serialPanel2.SendFloat(0, 4, 540);
                serialPanel2.SendFloat(0, 5, 540);
            }
        }

        /// <summary>
        /// Any earlier instance is quit first, so only one MATLAB session is held. The session is
        /// then created by ProgID, given the V3 and GUI folders under the current directory on its
        /// path, hidden and set up with init.
        /// </summary>
        void MatlabInit()
        {
            if (matlab != null)
            {
                matlab.Execute("clear all");
                matlab.Quit();
                matlab = null;
            }
            // GetTypeFromProgID returns null if the ProgID is not registered; this throws, and
            // Bk_DoWork reports the message.
            Type tm = Type.GetTypeFromProgID("Matlab.Application");
            if (tm != null)
            {
                matlab = Activator.CreateInstance(tm) as MLApp.MLApp;
                matlab.Execute("addpath('" + Directory.GetCurrentDirectory() + "\\V3')");
                matlab.Execute("addpath('" + Directory.GetCurrentDirectory() + "\\GUI')");
                matlab.Visible = 0;
                matlab.Execute(init);
            }
            else
                throw new Exception("无法创建Matlab.Application类型");
        }

        /// <summary>
        /// Any failure while starting MATLAB shows its message and cancels the run. Since useMatlab
        /// stays false and the timer stops, a later connect tries the load again.
        /// </summary>
        private void Bk_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                MatlabInit();
                t.Stop();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Setting Cancel makes e.Cancelled true in Bk_RunWorkerCompleted, which then skips
                // the start-up sends.
                e.Cancel = true;
                t.Stop();

                // Runs on the worker thread, so the splitter is collapsed back through Invoke on
                // the UI thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    splitContainer3.SplitterDistance = splitContainer3.Height;
                    splitContainer3.IsSplitterFixed = true;
                }));
            }
        }

        /// <summary>
        /// On success it sends the start-up values and reveals the arm panel. Setting useMatlab
        /// last means the layout code and connect handler treat MATLAB as ready only after the
        /// other steps are done.
        /// </summary>
        private void Bk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
                this.Invoke(new MethodInvoker(() =>
                {
                    serialPanel2.SendFloat(0, 0, 640);
                    serialPanel2.SendFloat(0, 1, 900);
                    serialPanel2.SendFloat(0, 2, 180);
                    serialPanel2.SendFloat(0, 3, 700);
                    serialPanel2.SendFloat(0, 4, 540);
                    serialPanel2.SendFloat(0, 5, 540);
                    splitContainer3.SplitterWidth = 5;
                    // The loading text was drawn straight onto the panel without being stored, so
                    // this repaint clears it.
                    splitContainer3.Panel2.Refresh();
                    splitContainer4.Visible = true;
                    useMatlab = true;
                }));
        }

        /// <summary>
        /// Each tick repaints the panel, which erases the previous frame, then draws the next frame
        /// at about the panel centre.
        /// </summary>
        private void T_Tick(object sender, EventArgs e)
        {
            lock (splitContainer3.Panel2)
            {
                Graphics g;
                g = splitContainer3.Panel2.CreateGraphics();
                splitContainer3.Panel2.Refresh();
                using (Font font = new Font("隶书", 12))
                    g.DrawString(shows[(showsCnt++) % shows.Length], font, Brushes.Black, splitContainer3.Panel2.Width / 2 - 40, splitContainer3.Panel2.Height / 2 - 5);
                g.Dispose();
            }
        }

        /// <summary>
        /// The target point goes into the workspace, pointControl runs on the UI thread and Deal
        /// then publishes the results. Deal runs even when the script took its error branch, and
        /// then reads whatever values the workspace already held.
        /// </summary>
        private void btPoint_Click(object sender, EventArgs e)
        {
            matlab.Execute("inputposiX=" + dsx.Value.ToString() + ";");
            matlab.Execute("inputposiY=" + dsy.Value.ToString() + ";");
            matlab.Execute("inputposiZ=" + dsz.Value.ToString() + ";");
            matlab.Execute(pointControl);
            Deal();
        }

        /// <summary>
        /// Reads the joint angles, current point and endeffector from the MATLAB base workspace
        /// into the display boxes, then sends the six servo values on channels 0..5 of
        /// serialPanel2. Invoke runs this on the UI thread and waits for it, so a worker caller
        /// does not start its next step until the values are shown and sent. Any failure, such as a
        /// variable not yet defined, is shown in a message box.
        /// </summary>
        void Deal()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    ds1.Value = (double)matlab.GetVariable("OutputJoint1", "base");

                    ds2.Value = (double)matlab.GetVariable("OutputJoint2", "base");

                    ds3.Value = (double)matlab.GetVariable("OutputJoint3", "base");

                    ds4.Value = (double)matlab.GetVariable("OutputJoint4", "base");

                    ds5.Value = (double)matlab.GetVariable("OutputJoint5", "base");


                    dscurx.Value = (double)matlab.GetVariable("outputX", "base");

                    dscury.Value = (double)matlab.GetVariable("outputY", "base");

                    dscurz.Value = (double)matlab.GetVariable("outputZ", "base");

                    dsef.Value = (double)matlab.GetVariable("endeffector", "base");

                    // GetVariable returns a boxed double, so it is unboxed to double before
                    // converting to float.
                    serialPanel2.SendFloat(0, 0, (float)(double)matlab.GetVariable("outputqq1", "base"));
                    serialPanel2.SendFloat(0, 1, (float)(double)matlab.GetVariable("outputqq2", "base"));
                    serialPanel2.SendFloat(0, 2, (float)(double)matlab.GetVariable("outputqq3", "base"));
                    serialPanel2.SendFloat(0, 3, (float)(double)matlab.GetVariable("outputqq4", "base"));
                    serialPanel2.SendFloat(0, 4, (float)(double)matlab.GetVariable("outputqq5", "base"));
                    serialPanel2.SendFloat(0, 5, (float)(double)matlab.GetVariable("outputqq6", "base"));

                }
                catch (Exception es)
                {
                    MessageBox.Show(es.ToString());
                }
            }));
        }

        /// <summary>
        /// Copies the target point and trajectory type into the workspace on the UI thread, then
        /// hands the planning step to a worker. Bk_RunWorkerCompleted1 decides whether stepping
        /// starts.
        /// </summary>
        private void btEnd_Click(object sender, EventArgs e)
        {

            matlab.Execute("endtypeinputposiX=" + dsdstx.Value.ToString() + ";");
            matlab.Execute("endtypeinputposiY=" + dsdsty.Value.ToString() + ";");
            matlab.Execute("endtypeinputposiZ=" + dsdstz.Value.ToString() + ";");
            // The index 0..3 of the combo items becomes 2..5 inside endControl1.
            matlab.Execute("endtypeinputtype=" + this.comboBoxEx1.SelectedIndex.ToString() + ";");
            BackgroundWorker bk = new BackgroundWorker();
            bk.DoWork += Bk_DoWork1;
            bk.RunWorkerCompleted += Bk_RunWorkerCompleted1;
            bk.RunWorkerAsync();
        }
        /// <summary>
        /// Runs on the worker thread, so a long plan does not block the UI.
        /// </summary>
        private void Bk_DoWork1(object sender, DoWorkEventArgs e)
        {
            matlab.Execute(endControl1);
        }
        /// <summary>
        /// If DoWork threw, OK may be left from an earlier run, so nothing is stepped.
        /// </summary>
        private void Bk_RunWorkerCompleted1(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker was started from the UI thread, so this check runs there; OK is 1 only
            // when endControl1 found a solution.
            if (e.Error == null && (double)matlab.GetVariable("OK", "base") > 0)
            {
                BackgroundWorker bk = new BackgroundWorker();
                bk.DoWork += Bk_DoWork2;
                bk.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Steps through each planned row at about one step per 500 ms, so 40 rows take roughly 20
        /// s. A stop request is seen after the current step has already been sent.
        /// </summary>
        private void Bk_DoWork2(object sender, DoWorkEventArgs e)
        {
            // Cleared here rather than at the click, so a stop pressed before start has no effect
            // on the new run.
            this.stop = false;
            // times comes back as a boxed double, so it is unboxed to double first.
            int times = (int)(double)matlab.GetVariable("times", "base");
            for (int i = 0; i < times; i++)
            {
                // MATLAB rows are 1-based, so loop index i selects row i + 1.
                matlab.Execute("p=" + (i + 1).ToString() + ";");
                matlab.Execute(endControl2);
                Deal();
                if (stop) return;
                System.Threading.Thread.Sleep(500);
            }
        }

        private void btStopControl_Click(object sender, EventArgs e)
        {
            stop = true;
        }

        /// <summary>
        /// Runs entirely on the UI thread: it sets the start point, target point and grip in the
        /// workspace, plans all four legs with auto and replays them only if AllOK came back
        /// positive. The completion box appears whether the run finished, stopped or failed to
        /// plan.
        /// </summary>
        private void btStart_Click(object sender, EventArgs e)
        {
            matlab.Execute("autoinputposiX1=" + dsStx2.Value.ToString() + ";");
            matlab.Execute("autoinputposiY1=" + dsSty2.Value.ToString() + ";");
            matlab.Execute("autoinputposiZ1=" + dsStz2.Value.ToString() + ";");

            matlab.Execute("autoinputposiX2=" + dsDstx2.Value.ToString() + ";");
            matlab.Execute("autoinputposiY2=" + dsDsty2.Value.ToString() + ";");
            matlab.Execute("autoinputposiZ2=" + dsDstz2.Value.ToString() + ";");

            matlab.Execute("endeffector=" + dsJia.Value.ToString() + ";");
            // Both variables get the grip value: endeffector is used while auto plans, and
            // AutoInputEndeffector is restored into endeffector by auto3.
            matlab.Execute("AutoInputEndeffector=" + dsJia.Value.ToString() + ";");

            matlab.Execute(auto);
            if ((double)matlab.GetVariable("AllOK", "base") > 0)
            {
                // stopAuto is cleared immediately before the first check, so only a stop clicked
                // during the run has any effect.
                stopAuto = false;
                if (!stopAuto)
                {
                    matlab.Execute(auto1);
                    Deal();

                    // Lets the stop button's click be handled before the next leg is checked.
                    Application.DoEvents();
                    if (!stopAuto)
                    {
                        matlab.Execute(auto2);
                        Deal();
                        Application.DoEvents();
                        if (!stopAuto)
                        {
                            matlab.Execute(auto3);
                            Deal();

                            Application.DoEvents();
                            if (!stopAuto)
                            {
                                matlab.Execute(auto4);
                                Deal();
                            }
                        }
                    }
                }
            }
            // Shown whether or not the legs ran.
            MessageBox.Show("执行完成");
        }

        /// <summary>
        /// Only read between the legs of btStart_Click; it cannot interrupt a leg already running.
        /// </summary>
        private void btStopAuto_Click(object sender, EventArgs e)
        {
            stopAuto = true;
        }

        /// <summary>
        /// Sends the sequence from a worker so the 2 s pause does not freeze the window.
        /// </summary>
        private void btASet_Click(object sender, EventArgs e)
        {
            BackgroundWorker bk = new BackgroundWorker();
            bk.DoWork += Bk_DoWork3;
            bk.RunWorkerAsync();
        }

        private void Bk_DoWork3(object sender, DoWorkEventArgs e)
        {
            // First moves all six channels to one common value.
            serialPanel2.SendFloat(0, 0, 540);
            serialPanel2.SendFloat(0, 1, 540);
            serialPanel2.SendFloat(0, 2, 540);
            serialPanel2.SendFloat(0, 3, 540);
            serialPanel2.SendFloat(0, 4, 540);
            serialPanel2.SendFloat(0, 5, 540);
            System.Threading.Thread.Sleep(2000);
            // After the pause, sends the start-up values used after connecting.
            serialPanel2.SendFloat(0, 0, 640);
            serialPanel2.SendFloat(0, 1, 900);
            serialPanel2.SendFloat(0, 2, 180);
            serialPanel2.SendFloat(0, 3, 700);
            serialPanel2.SendFloat(0, 4, 540);
            serialPanel2.SendFloat(0, 5, 540);
        }

        /// <summary>
        /// Stacks every control on tabPage4 65 px apart from Top 10 (so the third sits at 140),
        /// each 30 px narrower than the page. The scroll position is reset first, so the stacking
        /// counts from the unscrolled top.
        /// </summary>
        private void tabPage4_SizeChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < tabPage4.Controls.Count; i++)
            {
                tabPage4.AutoScrollPosition = new Point(0, 0);
                tabPage4.Controls[i].Left = 20;
                tabPage4.Controls[i].Top = 10 + 65 * i;
                tabPage4.Controls[i].Width = tabPage4.Width - 30;
            }
        }

        /// <summary>
        /// Keeps the tabPage4 rows laid out on any form resize, in addition to the page's own
        /// resize event.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            tabPage4_SizeChanged(null, null);
        }

        private void MainForm_MouseEnter(object sender, EventArgs e)
        {
        }
    }
}
