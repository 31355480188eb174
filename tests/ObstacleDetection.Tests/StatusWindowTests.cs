/*
 * Tests of the status window FrmSetting, using the shared instance from TestEnv. They cover the
 * timer tick that shows the power board's status word and sends the board a heartbeat, the power,
 * parameter, time-check and master-control commands, and the unhooking of a closed window from
 * CMessagePack's static message event. Board answers come from FakeBoard instances that have an
 * Answer callback, and outgoing commands are read back from the fake board they were sent to. The
 * boards on fixed ports keep every message of the run, so the tests count the earlier ones first
 * and skip them. TestEnv.MessageBoxes catches and closes the message boxes and returns their texts
 * for comparison.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObstacleDetection.DevModel;
using ObstacleDetection.MessagePack;
using Xunit;

namespace ObstacleDetection.Tests
{
    public class StatusWindowTests
    {
        private readonly FrmSetting m_frm = TestEnv.Setting;

        /// <summary>
        /// Reads a private control of the shared window by its field name.
        /// </summary>
        private T Control<T>(string name)
        {
            return TestEnv.Get<T>(m_frm, name);
        }

        // The lights, loads and power icons follow the power board's status word, and each
        // tick sends a heartbeat to the power board.
        [Fact]
        public void TickShowsTheStatusWordAndSendsAHeartbeat()
        {
            CWorkFaultMessageCSC cWorkFault = CSingleInstance<CModelMgt>.GetInstance().m_cWorkFault;
            // 0x0500 is the power board: its heartbeat brings the work-fault model online, and its
            // status word supplies the flags and loads.
            using (FakeBoard power = new FakeBoard(0x0500))
            {
                power.Send(new CMsgHeartBeat(), CMessagePack.m_iHeartBeat);
                power.Send(new CMsgWorkFaultMessage { WorkStatusFaultMessage = 0x4002, Video1_CPU = 4567, X86_RAM = 5000 }, CMessagePack.m_iWorkingstatus);
                // Both conditions are awaited because the two datagrams are handled
                // asynchronously.
                Assert.True(TestEnv.WaitFor(() => cWorkFault.m_iVideo1_CPU == 4567 && cWorkFault.GetOnlineStatus()));
            }
            // The heartbeats sent so far are counted so that the one this tick sends can be found
            // by skipping them.
            int iHeartbeats = TestEnv.MasterAndPower.Count(CMessagePack.m_iHeartBeat);
            m_frm.timer1_Tick(null, EventArgs.Empty);

            Panel plShortWork = Control<Panel>("m_plShortFocusWorkStatus");
            // Tag 1 marks a green light and Tag 0 a red one, and the pixel checks confirm the
            // matching background image. 0x4002 sets bit 0x2, which the work-fault model maps to
            // the short-focus work flag, so short focus shows green and long focus red.
            Assert.Equal(1, plShortWork.Tag);
            Color cGreen = ((Bitmap)plShortWork.BackgroundImage).GetPixel(0, 0);
            Assert.True(cGreen.G > 150 && cGreen.R < 100);
            Assert.Equal(0, Control<Panel>("m_plLongFocusWorkStatus").Tag);
            Color cRed = ((Bitmap)Control<Panel>("m_plLongFocusWorkStatus").BackgroundImage).GetPixel(0, 0);
            Assert.True(cRed.R > 150 && cRed.G < 100);
            // The power icons follow the same word: short video 1 is on and short focus is off.
            Assert.Equal(1, Control<Panel>("m_plShortVideo1Power").Tag);
            Assert.Equal(0, Control<Panel>("m_plShortFocusPower").Tag);
            // Loads arrive in hundredths of a percent: Video1_CPU 4567 is shown as 45.7%, and
            // X86_RAM 5000 as 50% on the label named for ARM RAM.
            Assert.Equal("45.7%", Control<Label>("m_lbVideo1Cpu").Text);
            Assert.Equal("50%", Control<Label>("m_lbArmRam").Text);

            // The first heartbeat after those counted before the tick must be addressed to the
            // power board, 0x0500.
            CMsgHeartBeat cHeart = TestEnv.MasterAndPower.Wait<CMsgHeartBeat>(CMessagePack.m_iHeartBeat, iHeartbeats)[0];
            Assert.Equal(0x0500, cHeart.cMsgDefine.receiver);

            // once the board is silent for longer than the interval, all goes red and the loads to 0
            cWorkFault.m_dtLastTime = DateTime.Now.AddSeconds(-10);
            m_frm.timer1_Tick(null, EventArgs.Empty);
            Assert.Equal(0, plShortWork.Tag);
            Assert.Equal(0, Control<Panel>("m_plShortVideo1Power").Tag);
            Assert.Equal("0%", Control<Label>("m_lbVideo1Cpu").Text);
        }

        private static int OpenStatusWindows()
        {
            // Reads the delegate behind the private static event and counts the handlers whose
            // target is a FrmSetting. The shared TestEnv window may be among them, so only the
            // difference between before and after matters.
            Delegate dgEvent = (Delegate)typeof(CMessagePack).GetField("m_eventReceiveClientMsg", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return Array.FindAll(dgEvent.GetInvocationList(), d => d.Target is FrmSetting).Length;
        }

        // The main window's "状态监测" opens the status window; once closed it handles no messages.
        [Fact]
        public void ClosedStatusWindowNoLongerHandlesBoardMessages()
        {
            int iBefore = OpenStatusWindows();
            using (FrmMain frmMain = new FrmMain())
            {
                TestEnv.Get<PictureBox>(frmMain, "m_picShort").Size = new Size(16, 9);
                TestEnv.Get<PictureBox>(frmMain, "m_picLong").Size = new Size(16, 9);
                // The status window opens modally and is closed at once; disposing the main window
                // afterwards must leave no extra handler behind.
                TestEnv.WithDialogs(() => TestEnv.Call(frmMain, "m_lbStatus_Click", null, EventArgs.Empty), f => f.Close());
            }
            Assert.Equal(iBefore, OpenStatusWindows());
        }

        // Opening the status window sends the calibration command to master and slave.
        [Fact]
        public void OpeningSendsCalibrationToMasterAndSlave()
        {
            // No skip is used: the first calibration commands of the run are read from the master
            // fake board (port 8666) and the slave fake board (port 8667).
            CMsgCalibrationCmd cMaster = TestEnv.MasterAndPower.Wait<CMsgCalibrationCmd>(CMessagePack.m_iCaliCMd)[0];
            CMsgCalibrationCmd cSlave = TestEnv.Slave.Wait<CMsgCalibrationCmd>(CMessagePack.m_iCaliCMd)[0];
            // Sender 0x0100 is the number the fake boards address the program by. The master gets
            // receiver 0x0102 and the slave gets 0x0101, both with cmd 1.
            Assert.Equal(new int[] { 0x0100, 0x0102, 1 }, new int[] { cMaster.cMsgDefine.sender, cMaster.cMsgDefine.receiver, cMaster.cmd });
            Assert.Equal(new int[] { 0x0100, 0x0101, 1 }, new int[] { cSlave.cMsgDefine.sender, cSlave.cMsgDefine.receiver, cSlave.cmd });
        }

        // A click on a power icon asks for the opposite of its state, then sends a heartbeat.
        [Fact]
        public void PowerClickSendsTheOppositeOfTheIconState()
        {
            int iCommands = TestEnv.MasterAndPower.Count(CMessagePack.m_iPowerControl);
            int iHeartbeats = TestEnv.MasterAndPower.Count(CMessagePack.m_iHeartBeat);
            string[] arrPanels = { "m_plShortVideo1Power", "m_plShortFocusPower", "m_plArmKernelPower" };
            int[] arrTags = { 1, 0, 1 };
            // One handler serves all three icons and tells them apart by the sender panel. Each
            // Tag is set by hand, so the expected command is the opposite of that Tag.
            for (int i = 0; i < arrPanels.Length; i++)
            {
                Panel plPower = Control<Panel>(arrPanels[i]);
                plPower.Tag = arrTags[i];
                TestEnv.Call(m_frm, "m_plShortFocusPower_Click", plPower, EventArgs.Empty);
            }
            List<CMsgPowerControl> lstCommands = TestEnv.MasterAndPower.Wait<CMsgPowerControl>(CMessagePack.m_iPowerControl, iCommands, 3);
            Assert.Equal(3, lstCommands.Count);
            // Expected pairs: short video 1 is device 2 with tag 1, so ON_OFF is 0; short focus is
            // device 3 with tag 0, so ON_OFF is 1; the ARM kernel is device 1 with tag 1, so
            // ON_OFF is 0.
            Assert.Equal(new int[] { 2, 0, 3, 1, 1, 0 }, new int[] { lstCommands[0].Dev_Id, lstCommands[0].ON_OFF,
                lstCommands[1].Dev_Id, lstCommands[1].ON_OFF, lstCommands[2].Dev_Id, lstCommands[2].ON_OFF });
            Assert.Equal(0x0500, lstCommands[0].cMsgDefine.receiver);
            // Each click also sends one heartbeat, so three arrive after those counted first.
            Assert.Equal(3, TestEnv.MasterAndPower.Wait<CMsgHeartBeat>(CMessagePack.m_iHeartBeat, iHeartbeats, 3).Count);
        }

        /// <summary>
        /// Builds a set-parameter answer with the given status; the tests below expect 1 to be
        /// reported as success and 2 as failure.
        /// </summary>
        private static CMessageBase Answer51(byte status)
        {
            CMsgAnswerSetParam cAnswer = new CMsgAnswerSetParam { Set_Status = status };
            cAnswer.cMsgDefine.msgid = CMessagePack.m_iAnswerSetParam;
            return cAnswer;
        }

        // "参数下发" sends the chosen parameters to the board that sent its heartbeat, and
        // reports its answer.
        [Fact]
        public void SetParamSendsToTheVideoBoardAndReportsItsAnswer()
        {
            CModelMgt cModels = CSingleInstance<CModelMgt>.GetInstance();
            using (FakeBoard video1 = new FakeBoard(0x0101))
            {
                // The fake board answers only the set-parameter command, and it answers with
                // status 1.
                video1.Answer = (id, body) => id == CMessagePack.m_iSetParam ? Answer51(1) : null;
                // The heartbeat gives the short video model the board's endpoint, without which
                // SetParam refuses to send.
                video1.Send(new CMsgHeartBeat(), CMessagePack.m_iHeartBeat);
                Assert.True(TestEnv.WaitFor(() => video1.EndPoint.Equals(cModels.m_cVideoHandleShort.m_cIPAddress)));
                m_frm.m_cSetShortParam = new CMsgSetParam { XA1 = 11, Y_end = 900 };

                List<string> lstTexts = TestEnv.MessageBoxes(() => TestEnv.Call(m_frm, "m_lbSetShortParam_Click", null, EventArgs.Empty));

                Assert.Equal(new[] { "参数设置成功" }, lstTexts);
                CMsgSetParam cSent = video1.Wait<CMsgSetParam>(CMessagePack.m_iSetParam)[0];
                // The command is addressed to 0x0103, not to the board's own sender number 0x0101,
                // and it carries the fields set above.
                Assert.Equal(new int[] { 0x0103, 11, 900 }, new int[] { cSent.cMsgDefine.receiver, cSent.XA1, cSent.Y_end });
                // label1 is expected to keep its text through the exchange.
                Assert.Equal("状态监测", TestEnv.Get<Label>(m_frm, "label1").Text);
            }
        }

        [Fact]
        public void SetParamReportsMissingParametersMissingBoardFailureAndTimeout()
        {
            CVideoHandleCSC cSilent = new CVideoHandleCSC();
            // The checks run in order: a null parameter set is refused before the board is looked
            // at, and a board without an endpoint is refused next.
            Assert.Equal(new[] { "视频处理板参数尚未标定，无法设置" }, TestEnv.MessageBoxes(() => m_frm.SetParam(null, cSilent)));
            Assert.Equal(new[] { "视频处理板尚未有报文上传，无法设置指令" }, TestEnv.MessageBoxes(() => m_frm.SetParam(new CMsgSetParam(), cSilent)));

            using (FakeBoard video2 = new FakeBoard(0x0102))
            {
                // A bare model given only an endpoint; the command sent to it carries receiver
                // 0x0104.
                CVideoHandleCSC cBoard = new CVideoHandleCSC();
                cBoard.m_cIPAddress = video2.EndPoint;
                video2.Answer = (id, body) => Answer51(2);
                // Every answer has status 2, which is reported as failure.
                Assert.Equal(new[] { "参数设置失败" }, TestEnv.MessageBoxes(() => m_frm.SetParam(new CMsgSetParam(), cBoard)));
                Assert.Equal(0x0104, video2.Wait<CMsgSetParam>(CMessagePack.m_iSetParam)[0].cMsgDefine.receiver);
                video2.Answer = null;
                // With no answer, the call waits out its timeout and reports it.
                Assert.Equal(new[] { "参数设置超时" }, TestEnv.MessageBoxes(() => m_frm.SetParam(new CMsgSetParam(), cBoard)));
            }
        }

        [Fact]
        public void AnswersThatNobodyWaitsForAreTakenWithoutError()
        {
            CMsgTimeCheckRet cTime = new CMsgTimeCheckRet { TimeStatus = 1 };
            cTime.cMsgDefine.msgid = CMessagePack.m_iTimeCheck;
            // A set-parameter answer and a time-check answer, each delivered twice with no request
            // pending, must be taken without an exception.
            foreach (CMessageBase cAnswer in new[] { Answer51(1), cTime })
            {
                Assert.Null(Record.Exception(() =>
                {
                    m_frm.ReceiveClientMsg(cAnswer, TestEnv.MasterAndPower.EndPoint);
                    m_frm.ReceiveClientMsg(cAnswer, TestEnv.MasterAndPower.EndPoint);
                }));
            }
        }

        // "校时" checks the time of the ARM board and both video boards in turn.
        [Fact]
        public void TimeCheckAsksTheThreeBoardsAndReportsEachAnswer()
        {
            CModelMgt cModels = CSingleInstance<CModelMgt>.GetInstance();
            using (FakeBoard arm = new FakeBoard(0x0200))
            using (FakeBoard video1 = new FakeBoard(0x0101))
            using (FakeBoard video2 = new FakeBoard(0x0102))
            {
                foreach (FakeBoard board in new[] { arm, video1, video2 })
                {
                    // Each board answers only the time-check command, with status 1; FakeBoard
                    // stamps the answer with the board's own number.
                    board.Answer = (id, body) =>
                    {
                        CMsgTimeCheckRet cRet = new CMsgTimeCheckRet { TimeStatus = 1 };
                        cRet.cMsgDefine.msgid = CMessagePack.m_iTimeCheck;
                        return id == CMessagePack.m_iTimeCheck ? cRet : null;
                    };
                    // Heartbeats from 0x0200, 0x0101 and 0x0102 give the ARM kernel, the short
                    // video model and the long video model their endpoints.
                    board.Send(new CMsgHeartBeat(), CMessagePack.m_iHeartBeat);
                }
                Assert.True(TestEnv.WaitFor(() => arm.EndPoint.Equals(cModels.m_cArmKernel.m_cIPAddress)
                    && video1.EndPoint.Equals(cModels.m_cVideoHandleShort.m_cIPAddress) && video2.EndPoint.Equals(cModels.m_cVideoHandleLong.m_cIPAddress)));

                List<string> lstTexts = TestEnv.MessageBoxes(() => TestEnv.Call(m_frm, "m_lbTimeCheck_Click", null, EventArgs.Empty));

                // One success box per board, shown one after another.
                Assert.Equal(new[] { "时间校准成功", "时间校准成功", "时间校准成功" }, lstTexts);
                foreach (FakeBoard board in new[] { arm, video1, video2 })
                {
                    CMsgTimeCheck cSent = board.Wait<CMsgTimeCheck>(CMessagePack.m_iTimeCheck)[0];
                    // Each board must receive its own number as the receiver and a UTC time flag.
                    Assert.Equal(board.BoardNo, cSent.cMsgDefine.receiver);
                    Assert.True(cSent.isUtcTime);
                }
            }
        }

        // Master control start and stop.
        [Fact]
        public void MasterControlSendsStartThenStop()
        {
            // Master-control messages go to the fake board on port 8668; those already there are
            // skipped.
            int iBefore = TestEnv.MasterControl.Count(CMessagePack.m_iMasterControl);
            // InitMasterControl comes first, and each controlMaster call is then expected to send
            // the state set by the startMasterInfo or stopMasterInfo call just before it.
            m_frm.InitMasterControl();
            m_frm.startMasterInfo();
            m_frm.controlMaster();
            m_frm.stopMasterInfo();
            m_frm.controlMaster();
            List<CMsgMasterControl> lstSent = TestEnv.MasterControl.Wait<CMsgMasterControl>(CMessagePack.m_iMasterControl, iBefore, 2);
            // The start message has receiver 0x0103, id 6, speed 1, direction 1 and startorstop 1;
            // the stop message differs in startorstop 0.
            Assert.Equal(new int[] { 0x0103, 6, 1, 1, 1 }, new int[] { lstSent[0].cMsgDefine.receiver, lstSent[0].id, lstSent[0].speed, lstSent[0].direction, lstSent[0].startorstop });
            Assert.Equal(0, lstSent[1].startorstop);
        }
    }
}
