// Stand-in for the program's web service (GoogleMap.WebInfo.Service): a console on 127.0.0.1,
// the port its first argument. It answers AdressImage (addresses.txt, "AdressImage.ID=address"),
// AdressImageMap, AdressImageReliefMap, AdressPage and ImageMapAddress (addresses.txt, by name)
// and DiQu (the DataSet in regions.xml). A call with no stored answer gets an empty response.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace ServiceStub
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			Dictionary<string, string> addresses = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(Path.Combine(dir, "addresses.txt")))
			{
				int split = line.IndexOf('=');
				if (split > 0)
					addresses[line.Substring(0, split)] = line.Substring(split + 1);
			}
			DataSet regions = new DataSet();
			regions.ReadXml(Path.Combine(dir, "regions.xml"));
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
			listener.Start();
			Console.WriteLine("Listening on port " + args[0]);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				XmlDocument request = new XmlDocument();
				request.Load(context.Request.InputStream);
				XmlNode call = request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
				string method = call.LocalName;
				string key = method == "AdressImage" ? method + "." + call.FirstChild.InnerText : method;
				MemoryStream answer = new MemoryStream();
				XmlTextWriter writer = new XmlTextWriter(answer, new UTF8Encoding(false));
				writer.WriteStartDocument();
				writer.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
				writer.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
				writer.WriteStartElement(method + "Response", "http://tempuri.org/");
				string value;
				if (method == "DiQu")
				{
					writer.WriteStartElement(method + "Result");
					regions.WriteXmlSchema(writer);
					regions.WriteXml(writer, XmlWriteMode.DiffGram);
					writer.WriteEndElement();
				}
				else if (addresses.TryGetValue(key, out value))
					writer.WriteElementString(method + "Result", value);
				writer.WriteEndDocument();
				writer.Flush();
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(answer.GetBuffer(), 0, (int)answer.Length);
				context.Response.Close();
			}
		}
	}
}
