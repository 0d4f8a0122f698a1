/*
 * Receives a frequency string from Linrad over TCP port 100, shows it in freqInBox, adds the
 * active band's shift, scales it, and writes the result to freqOutBox. Any change to freqOutBox
 * sends it as a radio_setfrequency XML message over UDP to localhost port 13064. The shared state
 * is the shift field: setShiftForBand and the band radio buttons set it, and the frequency
 * conversion reads it. Band, shifts, radio number and the divide-by-10 flag are kept in
 * application settings and restored in the constructor. A background task accepts connections and
 * starts one thread per client, and each thread passes its text to the UI thread through Invoke.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace LinradIcomNetworkCom {
  public partial class Form1 : Form {
    /// <summary>
    /// Stays null until StartListener runs on the background task.
    /// </summary>
    TcpListener? listener;
    const int PORT_NO = 100;
    /// <summary>
    /// Offset in Hz for the selected band, added to every converted frequency.
    /// </summary>
    public int shift;

    /// <summary>
    /// Setting the text boxes and the checkbox here already raises their TextChanged and
    /// CheckedChanged handlers, which InitializeComponent wired up. Those handlers save back the
    /// values just loaded and call setShiftForBand.
    /// </summary>
    public Form1() {
      InitializeComponent();
      radioNumBox.Text = Properties.Settings.Default.N1MMRadioNumber;
      DivBy10Box.Checked = Properties.Settings.Default.DivideBy10;

      // Load shifts from settings
      textBox160.Text = Properties.Settings.Default.Shift160.ToString();
      textBox80.Text = Properties.Settings.Default.Shift80.ToString();
      textBox40.Text = Properties.Settings.Default.Shift40.ToString();
      textBox30.Text = Properties.Settings.Default.Shift30.ToString();
      textBox20.Text = Properties.Settings.Default.Shift20.ToString();

      // Checks the radio button for the saved band. This runs before the radio handlers are
      // registered below, so the initial selection is not written back to settings.
      setShiftForBand(); // Set shift for the initial band

      // Register event handlers for each RadioButton
      foreach (RadioButton rb in groupBox1.Controls.OfType<RadioButton>()) {
        rb.CheckedChanged += RadioButton_CheckedChanged;
      }

      // Start TCP listener on a background thread
      Task.Factory.StartNew(() => {
        StartListener();
      });
    }

    /// <summary>
    /// An unknown or empty saved band falls back to 20. Once the radio handlers are registered,
    /// checking a button here also raises RadioButton_CheckedChanged, which stores the same band
    /// and shift again.
    /// </summary>
    public void setShiftForBand() {
      switch (Properties.Settings.Default.Band) {
        case "160":
          this.but160.Checked = true;
          this.shift = Properties.Settings.Default.Shift160;
          break;
        case "80":
          this.but80.Checked = true;
          this.shift = Properties.Settings.Default.Shift80;
          break;
        case "40":
          this.but40.Checked = true;
          this.shift = Properties.Settings.Default.Shift40;
          break;
        case "30":
          this.but30.Checked = true;
          this.shift = Properties.Settings.Default.Shift30;
          break;
        case "20":
          this.but20.Checked = true;
          this.shift = Properties.Settings.Default.Shift20;
          break;
        default:
          this.but20.Checked = true;
          this.shift = Properties.Settings.Default.Shift20;
          break;
      }
    }
    /// <summary>
    /// Fires for both the button being unchecked and the one being checked. Only the newly checked
    /// button stores its band and shift, and it saves them at once.
    /// </summary>
    private void RadioButton_CheckedChanged(object sender, EventArgs e) {
      if (sender is RadioButton radioButton && radioButton.Checked) {
        if (sender == this.but160) {
          Properties.Settings.Default.Band = "160";
          this.shift = Properties.Settings.Default.Shift160;
          Properties.Settings.Default.Save();
        } else if (sender == this.but80) {
          Properties.Settings.Default.Band = "80";
          this.shift = Properties.Settings.Default.Shift80;
          Properties.Settings.Default.Save();
        } else if (sender == this.but40) {
          Properties.Settings.Default.Band = "40";
          this.shift = Properties.Settings.Default.Shift40;
          Properties.Settings.Default.Save();
        } else if (sender == this.but30) {
          Properties.Settings.Default.Band = "30";
          this.shift = Properties.Settings.Default.Shift30;
          Properties.Settings.Default.Save();
        } else if (sender == this.but20) {
          Properties.Settings.Default.Band = "20";
          this.shift = Properties.Settings.Default.Shift20;
          Properties.Settings.Default.Save();
        }
      }
    }
    private void StartListener() {
      try {
        Console.WriteLine("***************************Starting TCP listener...");
        // Listens on every local interface, not only loopback.
        listener = new TcpListener(System.Net.IPAddress.Any, PORT_NO);
        listener.Start();

        Console.WriteLine($"Server is listening on {listener.LocalEndpoint}");

        while (true) {
          Console.WriteLine("#####################Waiting for a connection...");
          // Each accepted connection gets its own thread, so a slow client does not block the next
          // accept.
          var client = listener.AcceptTcpClient();
          Console.WriteLine("!!!!!!!!!!!!!!!!!!!!!!Connection accepted.");
          var clientThread = new System.Threading.Thread(() => HandleClient(client));
          clientThread.Start();
        }
      } catch (Exception ex) {
        Console.WriteLine("Error: " + ex.StackTrace);
        // Without the listener no frequency arrives, so the user is told, e.g. when the port is in use.
        if (ex is SocketException) {
          MessageBox.Show("Frequencies cannot be received on TCP port " + PORT_NO + ": " + ex.Message);
        }
      }
    }

    /// <summary>
    /// Uses only the bytes returned by the first Read call, decoded as ASCII, as one frequency
    /// message. The connection is then closed in finally.
    /// </summary>
    private void HandleClient(TcpClient client) {
      try {
        var stream = client.GetStream();
        var buffer = new byte[client.ReceiveBufferSize];
        var bytesRead = stream.Read(buffer, 0, client.ReceiveBufferSize);
        string dataReceived = Encoding.ASCII.GetString(buffer, 0, bytesRead);
        Console.WriteLine($"Received data: {dataReceived}");

        // Update the UI thread-safe way
        if (freqInBox.InvokeRequired) {
          freqInBox.Invoke(new MethodInvoker(() => freqInBox.Text = dataReceived));
        } else {
          freqInBox.Text = dataReceived;
        }

      } catch (Exception ex) {
        Console.WriteLine($"Error handling client: {ex.Message}");
      } finally {
        client.Close();
      }
    }

    /// <summary>
    /// The "0000.000" format always gives at least eight characters, so every computed value is
    /// sent. The empty text that SetFreqBut_Click sets first is skipped.
    /// </summary>
    private void freqOutBox_TextChanged(object sender, EventArgs e) {
      if (freqOutBox.Text.Length >= 7) {
        try {
          // Define the target port and host IP

          Int32 port = 13064;
          string host = "127.0.0.1"; // Localhost
          string num = Properties.Settings.Default.N1MMRadioNumber;

          // Radio number "0" turns sending off entirely.
          if(num == "0") {
            return;
          }

          XmlWriterSettings settings = new XmlWriterSettings();
          settings.Indent = true;
          settings.OmitXmlDeclaration = false;
          settings.Encoding = System.Text.Encoding.UTF8;

          StringBuilder output = new StringBuilder();
          // The message is one radio_setfrequency element with app, radionr, frequency and
          // mousebutton children. The frequency is the text shown in freqOutBox.
          using (XmlWriter writer = XmlWriter.Create(output, settings)) {
            writer.WriteStartDocument();
            writer.WriteStartElement("radio_setfrequency");
            writer.WriteElementString("app", "WaterfallBandmap");
            writer.WriteElementString("radionr", num);
            writer.WriteElementString("frequency", freqOutBox.Text);
            writer.WriteElementString("mousebutton", "Left");
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush(); // Ensures everything is written to StringBuilder

            string xmlString = output.ToString();

            // Print the generated string for debugging
            Console.WriteLine("The XML String is " + xmlString);

            // Convert the string message to a byte array
            byte[] data = StrToByteArray(xmlString);

            // Create a UDP client and send the data
            UdpClient client = new UdpClient();
            client.ExclusiveAddressUse = false; // We are going to access the same port..
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);
            try {
              // Failures to connect are swallowed, and Send is still attempted afterwards.
              client.Connect(host, port);
            } catch (Exception) { }

            // Send the message
            client.Send(data, data.Length);
            // A new UdpClient is created and closed for each message.
            client.Close();
          }
        } catch (ArgumentNullException ex) {
          Console.WriteLine("ArgumentNullException: {0}", ex);
        } catch (SocketException ex) {
          Console.WriteLine("SocketException: {0}", ex);
        }
      }
    }

    /// <summary>
    /// Encodes the XML text as UTF-8 bytes for the datagram.
    /// </summary>
    public static byte[] StrToByteArray(string str) {
      System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
      return encoding.GetBytes(str);
    }

    private void SetFreqBut_Click(object sender, EventArgs e) {
      // Same computation as freqInBox_TextChanged, applied to the current input. The output is
      // cleared first, so that an unchanged value still raises freqOutBox_TextChanged and is sent.
      if (double.TryParse(freqInBox.Text, out double frequency)) {
        freqOutBox.Text = "";
        if (DivBy10Box.Checked) {
          freqOutBox.Text = ((frequency + 10 * shift) / 10000).ToString("0000.000", CultureInfo.InvariantCulture);
        } else {
          freqOutBox.Text = ((frequency + shift) / 1000).ToString("0000.000", CultureInfo.InvariantCulture);
        }
        Console.WriteLine("Set Frequency button clicked. FreqIn: " + freqInBox.Text + " FreqOut: " + freqOutBox.Text + "Shift: " + shift.ToString());
      }
    }

    /// <summary>
    /// The text stored here becomes the radionr element of every later message.
    /// </summary>
    private void radioNumBox_SelectedIndexChanged(object sender, EventArgs e) {
      Properties.Settings.Default.N1MMRadioNumber = radioNumBox.Text;
      Properties.Settings.Default.Save();
    }

    /// <summary>
    /// The input is parsed with the current culture, but the output is always formatted with the
    /// invariant culture. Example: input 1830000 with shift 500 gives (1830000+500)/1000 = 1830.5,
    /// shown as "1830.500". In divide-by-10 mode, input 18300000 with the same shift gives
    /// (18300000+5000)/10000 = "1830.500", so the shift is scaled by 10 to match. An input of
    /// 500000 pads to "0500.000". Text that does not parse leaves the output unchanged.
    /// </summary>
    private void freqInBox_TextChanged(object sender, EventArgs e) {
      if (double.TryParse(freqInBox.Text, out double frequency)) {
        if (DivBy10Box.Checked) {
          freqOutBox.Text = ((frequency + 10 * shift) / 10000).ToString("0000.000", CultureInfo.InvariantCulture);
        } else {
          freqOutBox.Text = ((frequency + shift) / 1000).ToString("0000.000", CultureInfo.InvariantCulture);
        }
        Console.WriteLine("Set Frequency button clicked. FreqIn: " + freqInBox.Text + " FreqOut: " + freqOutBox.Text + "Shift: " + shift.ToString());
      }
    }

    /// <summary>
    /// Text that is not an integer, such as a lone "-" while typing, is ignored. Calling
    /// setShiftForBand refreshes shift at once if this band is active, but the current output is
    /// only recomputed on the next input or button press. The other four shift boxes follow the
    /// same pattern.
    /// </summary>
    private void textBox160_TextChanged(object sender, EventArgs e) {
      if (int.TryParse(textBox160.Text, out int newValue)) {
        Properties.Settings.Default.Shift160 = newValue;
        Properties.Settings.Default.Save();
        setShiftForBand();
      }
    }

    private void textBox80_TextChanged(object sender, EventArgs e) {
      if (int.TryParse(textBox80.Text, out int newValue)) {
        Properties.Settings.Default.Shift80 = newValue;
        Properties.Settings.Default.Save();
        setShiftForBand();
      }
    }

    private void textBox40_TextChanged(object sender, EventArgs e) {
      if (int.TryParse(textBox40.Text, out int newValue)) {
        Properties.Settings.Default.Shift40 = newValue;
        Properties.Settings.Default.Save();
        setShiftForBand();
      }
    }

    private void textBox30_TextChanged(object sender, EventArgs e) {
      if (int.TryParse(textBox30.Text, out int newValue)) {
        Properties.Settings.Default.Shift30 = newValue;
        Properties.Settings.Default.Save();
        setShiftForBand();
      }
    }

    private void textBox20_TextChanged(object sender, EventArgs e) {
      if (int.TryParse(textBox20.Text, out int newValue)) {
        Properties.Settings.Default.Shift20 = newValue;
        Properties.Settings.Default.Save();
        setShiftForBand();
      }
    }

    /// <summary>
    /// Only saves the flag. The output is recomputed with the new scaling on the next input or
    /// button press.
    /// </summary>
    private void DivBy10Box_CheckedChanged(object sender, EventArgs e) {
      if (DivBy10Box.Checked) {
        Properties.Settings.Default.DivideBy10 = true;
        Properties.Settings.Default.Save();
      } else {
        Properties.Settings.Default.DivideBy10 = false;
        Properties.Settings.Default.Save();
      }
    }
  }
}
