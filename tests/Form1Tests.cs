/*
 * These tests drive a live Form1 end to end. A shared fixture resets settings, runs the form on
 * its own STA thread and waits until its TCP listener on port 100 accepts a connection. Each test
 * then sets controls through Invoke, sends a frequency as ASCII over TCP, and reads the XML
 * datagram from a UDP socket on loopback port 13064. All tests share one form, so each test calls
 * Prepare first. Receive returns null after its timeout, which lets a test assert that nothing was
 * sent.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LinradIcomNetworkCom.Properties;
using Xunit;

namespace LinradIcomNetworkCom.Tests {
  /// <summary>
  /// One Form1 for all tests, run as the program runs it: it holds TCP port 100 once it listens.
  /// The logger's end is a UDP socket on 127.0.0.1:13064.
  /// </summary>
  public class RunningForm : IDisposable {
    public Form1 Form;
    /// <summary>
    /// The socket is bound in the field initializer, so it exists before the constructor starts the
    /// form.
    /// </summary>
    public readonly UdpClient Logger = new UdpClient(new IPEndPoint(IPAddress.Loopback, 13064));

    public RunningForm() {
      Settings.Default.Reset();
      // Without this two-second timeout, Receive would block forever when no datagram comes.
      Logger.Client.ReceiveTimeout = 2000;
      var shown = new ManualResetEvent(false);
      // Application.Run needs a thread with its own message loop, so the form is created and run
      // on a separate thread.
      var thread = new Thread(() => {
        Form = new Form1();
        Form.Shown += (s, e) => shown.Set();
        Application.Run(Form);
      });
      // This must be set before Start, and Windows Forms needs STA.
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      // After Shown, Form is assigned and its handle exists, so Invoke can be used safely.
      shown.WaitOne();
      // The listener starts in the background; an empty connection parses to nothing.
      while (true) {
        try {
          new TcpClient("127.0.0.1", 100).Close();
          break;
        } catch (SocketException) {
          // This loop retries every 100 ms and has no overall time limit.
          Thread.Sleep(100);
        }
      }
    }

    public void Do(Action action) {
      // Invoke runs the action synchronously on the form's UI thread, and any exception it throws
      // is rethrown to the caller.
      Form.Invoke(action);
    }

    public T Find<T>(string name, Form form = null) where T : Control {
      // The search includes nested controls. If no control has that name, indexing [0] throws, and
      // a control of the wrong type fails the cast.
      return (T)(form ?? Form).Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Chooses the band, sets its shift and divide-by-10, radio number "1", and clears the output.
    /// </summary>
    public void Prepare(string band, string shift, bool divideBy10) {
      Do(() => {
        Find<RadioButton>("but" + band).Checked = true;
        Find<TextBox>("textBox" + band).Text = shift;
        Find<CheckBox>("DivBy10Box").Checked = divideBy10;
        Find<ComboBox>("radioNumBox").SelectedIndex = 0;
        Find<TextBox>("freqOutBox").Text = "";
      });
    }

    public void SendFrequency(string text) {
      using (var client = new TcpClient("127.0.0.1", 100)) {
        var bytes = Encoding.ASCII.GetBytes(text);
        client.GetStream().Write(bytes, 0, bytes.Length);
      }
    }

    /// <summary>
    /// The next datagram's text, or null when none arrives within the timeout.
    /// </summary>
    public string Receive() {
      var from = new IPEndPoint(IPAddress.Any, 0);
      try {
        // When the timeout expires, the SocketException is caught and turned into null.
        return Encoding.UTF8.GetString(Logger.Receive(ref from));
      } catch (SocketException) {
        return null;
      }
    }

    public void Dispose() {
      // Closing the form ends Application.Run, so the form's thread can exit.
      Do(() => Form.Close());
      Logger.Close();
    }
  }

  /// <summary>
  /// xUnit creates one RunningForm for this class and disposes it after the last test.
  /// </summary>
  public class Form1Tests : IClassFixture<RunningForm> {
    readonly RunningForm app;

    public Form1Tests(RunningForm app) {
      this.app = app;
    }

    [Fact]
    public void FrequencyFromReceiverIsShownAndSentToLoggerInKHz() {
      app.Prepare("20", "0", false);
      app.SendFrequency("1805000");
      var datagram = app.Receive();
      Assert.Contains("<radio_setfrequency>", datagram);
      Assert.Contains("<radionr>1</radionr>", datagram);
      // 1805000 Hz with a shift of 0 gives 1805.000 kHz, written with three decimals.
      Assert.Contains("<frequency>1805.000</frequency>", datagram);
      Assert.Equal("1805000", app.Find<TextBox>("freqInBox").Text);
    }

    [Fact]
    public void ChosenBandAndEditedShiftApplyToOutput() {
      app.Prepare("40", "500", false);
      app.SendFrequency("7005000");
      // 7005000 plus a 500 shift gives 7005500, shown as 7005.500 kHz.
      Assert.Contains("<frequency>7005.500</frequency>", app.Receive());

      // Text that is not a whole number, and the shift of another band, leave the shift as it is.
      app.Do(() => {
        app.Find<TextBox>("textBox40").Text = "1x";
        app.Find<TextBox>("textBox80").Text = "900";
      });
      app.SendFrequency("7006000");
      Assert.Contains("<frequency>7006.500</frequency>", app.Receive());

      app.Do(() => app.Find<TextBox>("textBox40").Text = "100");
      app.SendFrequency("7007000");
      Assert.Contains("<frequency>7007.100</frequency>", app.Receive());

      app.Do(() => app.Find<RadioButton>("but80").Checked = true);
      app.SendFrequency("3500000");
      // The 900 typed earlier for band 80 takes effect once band 80 is chosen: 3500000 + 900 gives
      // 3500.900.
      Assert.Contains("<frequency>3500.900</frequency>", app.Receive());
    }

    [Fact]
    public void DivideBy10ScalesInputAndShift() {
      app.Prepare("20", "500", true);
      app.SendFrequency("140500000");
      // 140500000 divided by 10 is 14050000, and adding 500 gives 14050.500 kHz.
      Assert.Contains("<frequency>14050.500</frequency>", app.Receive());
    }

    [Fact]
    public void ChosenRadioNumberIsSentAndZeroOrShortOutputSendsNothing() {
      app.Prepare("20", "0", false);
      app.Do(() => app.Find<ComboBox>("radioNumBox").SelectedIndex = 1);
      app.SendFrequency("14000000");
      Assert.Contains("<radionr>2</radionr>", app.Receive());

      // The assertion below waits out the full two-second timeout.
      app.Do(() => app.Find<TextBox>("freqOutBox").Text = "14001");
      Assert.Null(app.Receive());

      // Radio number "0" is set in settings directly, without touching the combo box.
      Settings.Default.N1MMRadioNumber = "0";
      app.SendFrequency("14002000");
      Assert.Null(app.Receive());
    }

    [Fact]
    public void ReSendFreqSendsCurrentOutputOnEveryClick() {
      app.Prepare("20", "0", false);
      app.SendFrequency("1806000");
      Assert.Contains("<frequency>1806.000</frequency>", app.Receive());
      for (int click = 0; click < 2; click++) {
        app.Do(() => app.Find<Button>("SetFreqBut").PerformClick());
        Assert.Contains("<frequency>1806.000</frequency>", app.Receive());
      }
    }

    [Fact]
    public void NewStartRestoresSavedSettings() {
      app.Prepare("30", "250", true);
      app.Do(() => app.Find<ComboBox>("radioNumBox").SelectedIndex = 1);
      // Reload drops values held only in memory, so these checks pass only if the form saved the
      // settings when the controls changed.
      Settings.Default.Reload();
      app.Do(() => {
        // A second, unshown Form1 is built on the UI thread, and its controls are read through
        // Find's form parameter.
        using (var started = new Form1()) {
          Assert.Equal("2", app.Find<ComboBox>("radioNumBox", started).Text);
          Assert.True(app.Find<CheckBox>("DivBy10Box", started).Checked);
          Assert.True(app.Find<RadioButton>("but30", started).Checked);
          Assert.Equal("250", app.Find<TextBox>("textBox30", started).Text);
          Assert.Equal(250, started.shift);
        }
      });
    }
  }
}
