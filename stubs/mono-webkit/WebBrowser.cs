// Stand-in for a browser engine: Mono's WebBrowser loads it when MONO_BROWSER_ENGINE=webkit.
// It renders nothing and runs no script: each navigation finishes at once, and each script
// call it is given is written to standard output, a line each.
using System;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
	public class WebBrowser : IWebBrowser, INavigation, IDocument
	{
		private string url;

		public bool Load (IntPtr handle, int width, int height) => true;
		public bool Initialized => true;
		public INavigation Navigation => this;
		public IDocument Document => this;

		public void Go (string url) => Go (url, LoadFlags.None);
		/// <summary>
		/// Raises LoadFinished synchronously inside Go, with no LoadStarted, LoadCommited or
		/// ProgressChanged before it, whereas a real engine loads asynchronously and reports those
		/// events as it goes.
		/// </summary>
		public void Go (string url, LoadFlags flags)
		{
			this.url = url;
			LoadFinished?.Invoke (this, new LoadFinishedEventArgs (url));
		}

		/// <summary>
		/// Always returns null, where a real engine returns the script's result, so code that reads
		/// a script's value gets nothing here.
		/// </summary>
		public string InvokeScript (string script)
		{
			Console.WriteLine (script);
			return null;
		}
		public void ExecuteScript (string script) => InvokeScript (script);
		public string Url => url;

		public void Activate () { }
		public void Deactivate () { }
		public void FocusIn (FocusOption focus) { }
		public void FocusOut () { }
		public void Render (byte[] data) { }
		public void Render (string html) { }
		public void Render (string html, string uri, string contentType) { }
		public void Resize (int width, int height) { }
		public void Shutdown () { }
		public bool Offline { get; set; }
		public IWindow Window => null;
		public event AlertEventHandler Alert;
		public event ContextMenuEventHandler ContextMenuShown;
		public event CreateNewWindowEventHandler CreateNewWindow;
		public event EventHandler Focus;
		public event LoadCommitedEventHandler LoadCommited;
		public event LoadFinishedEventHandler LoadFinished;
		public event LoadStartedEventHandler LoadStarted;
		public event NavigationRequestedEventHandler NavigationRequested;
		public event Mono.WebBrowser.ProgressChangedEventHandler ProgressChanged;
		public event SecurityChangedEventHandler SecurityChanged;
		public event StatusChangedEventHandler StatusChanged;

		/// <summary>
		/// No history is kept: Back, Forward, CanGoBack and HistoryCount never change after
		/// navigation, unlike a real engine.
		/// </summary>
		public bool Back () => false;
		public bool Forward () => false;
		public void Go (int index) { }
		public void Go (int index, bool relative) { }
		public void Home () { }
		public void Reload () => Go (url);
		public void Reload (ReloadOption option) => Go (url);
		public void Stop () { }
		public bool CanGoBack => false;
		public bool CanGoForward => false;
		public int HistoryCount => 0;

		public IAttribute CreateAttribute (string name) => null;
		public IElement CreateElement (string tagName) => null;
		public IElement GetElement (int x, int y) => null;
		/// <summary>
		/// DOM lookups and element collections give null even after a load, where a real engine
		/// returns the page's elements.
		/// </summary>
		public IElement GetElementById (string id) => null;
		public IElementCollection GetElementsByTagName (string id) => null;
		public void Write (string text) { }
		public IElement Active => null;
		public string ActiveLinkColor { get; set; }
		public IElementCollection Anchors => null;
		public IElementCollection Applets => null;
		public string BackColor { get; set; }
		public string Background { get; set; }
		public IElement Body => null;
		public string Charset { get; set; }
		public string Cookie { get; set; }
		public IDocumentType DocType => null;
		public IElement DocumentElement => null;
		public string Domain => null;
		public string ForeColor { get; set; }
		public IElementCollection Forms => null;
		public IElementCollection Images => null;
		public IDOMImplementation Implementation => null;
		public string LinkColor { get; set; }
		public IElementCollection Links => null;
		public IStylesheetList Stylesheets => null;
		public string Title { get; set; }
		public string VisitedLinkColor { get; set; }
		public event EventHandler LoadStopped;

		public INode AppendChild (INode child) => child;
		public void AttachEventHandler (string eventName, Delegate handler) { }
		public void AttachEventHandler (string eventName, EventHandler handler) { }
		public void DetachEventHandler (string eventName, Delegate handler) { }
		public void DetachEventHandler (string eventName, EventHandler handler) { }
		public void FireEvent (string eventName) { }
		public INode InsertBefore (INode newChild, INode refChild) => newChild;
		public INode RemoveChild (INode child) => child;
		public INode ReplaceChild (INode newChild, INode oldChild) => newChild;
		public IntPtr AccessibleObject => IntPtr.Zero;
		public IAttributeCollection Attributes => null;
		public INodeList ChildNodes => null;
		public INode FirstChild => null;
		public INode LastChild => null;
		public string LocalName => "#document";
		public INode Next => null;
		public IDocument Owner => null;
		public INode Parent => null;
		public INode Previous => null;
		public NodeType Type => NodeType.Document;
		public string Value { get; set; }
		public event NodeEventHandler Click;
		public event NodeEventHandler DoubleClick;
		public event NodeEventHandler KeyDown;
		public event NodeEventHandler KeyPress;
		public event NodeEventHandler KeyUp;
		public event NodeEventHandler MouseClick;
		public event NodeEventHandler MouseDoubleClick;
		public event NodeEventHandler MouseDown;
		public event NodeEventHandler MouseEnter;
		public event NodeEventHandler MouseLeave;
		public event NodeEventHandler MouseMove;
		public event NodeEventHandler MouseOver;
		public event NodeEventHandler MouseUp;
		public event NodeEventHandler OnBlur;
		public event NodeEventHandler OnFocus;
	}
}
