using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using StandIn;
using SyrilinTest;
using VelteVia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelteVia.Tests
{
    /// <summary>
    /// The terminal stand-in on its own port, and the SDK listening on that port less one.
    /// </summary>
    public class TerminalFixture : IDisposable
    {
        private static int NextPort = 1100;
        public string IPAddress = "127.0.0.1";
        public int Port;
        public Terminal Terminal;
        public CCommands Commands;
        public List<string> Screen = new List<string>();

        public TerminalFixture() : this(Interlocked.Add(ref NextPort, 10)) { }

        protected TerminalFixture(int Port)
        {
            this.Port = Port;
            Terminal = new Terminal(Port, IPAddress);
            Terminal.Show = Line => { lock (Screen) Screen.Add(Line); };
            Terminal.Start();
        }

        public bool Showed(string Text)
        {
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
                lock (Screen)
                    if (Screen.Any(Line => Line.Contains(Text))) return true;
            return false;
        }

        public void Dispose()
        {
            Terminal.Stop();
        }
    }

    public class CommandsFixture : TerminalFixture
    {
        public CommandsFixture()
        {
            Commands = new CCommands(Port - 1);
        }
    }

    /// <summary>
    /// SyrilinTest's window as the program starts it, with the stand-in on the port it uses and
    /// 127.0.0.1 typed into the device box.
    /// </summary>
    public class FormFixture : TerminalFixture
    {
        public Form1 Form;

        public FormFixture() : base(1000)
        {
            Form = new Form1();
            Form.txtIP.Text = IPAddress;
        }

        public T Field<T>(string Name)
        {
            return (T)typeof(Form1).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }
    }

    [CollectionDefinition("Form")]
    public class FormCollection : ICollectionFixture<FormFixture> { }
}
