/*
 * Loads the same XML catalog file four times, by file path, FileStream, TextReader and XmlReader,
 * and prints the resulting element tree after each load. Each load replaces the tree in the single
 * shared variable, and the console waits for Enter before the next one.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace CShp_TrataXml1
{
    class Program
    {
        static void Main(string[] args)
        {
            string arqXml = @"CatalogoProdutos.xml";
            // Resolved against the current working directory and climbing three levels, so the XML
            // folder is found only when the program runs from a directory three levels below it.
            string sCurrDir = Path.GetFullPath(@"../../../");
            string currDocPath = Path.Combine(sCurrDir, @"XML", arqXml);
            Console.WriteLine("Carregando XML usando o nome do arquivo");
            XElement xElem1 = XElement.Load(currDocPath);
            Console.WriteLine(xElem1);
            Console.ReadLine();
            Console.WriteLine("Carregando XML usando um stream");
            FileStream fStream = File.OpenRead(currDocPath);
            xElem1 = XElement.Load(fStream);
            // Load reads the whole tree into memory, so the stream can be closed before printing.
            fStream.Close();
            Console.WriteLine(xElem1);
            Console.ReadLine();
            Console.WriteLine("Carregando XML usando um TextReader");
            TextReader txtReader = new StreamReader(currDocPath);
            xElem1 = XElement.Load(txtReader);
            txtReader.Close();
            Console.WriteLine(xElem1);
            Console.ReadLine();
            Console.WriteLine("Carregando XML usando um XmlReader");
            // A null XmlResolver stops the reader from fetching external resources such as DTDs.
            XmlReader xReader = new XmlTextReader(new StreamReader(currDocPath)) { XmlResolver = null };
            xElem1 = XElement.Load(xReader);
            xReader.Close();
            Console.WriteLine(xElem1);
            Console.ReadLine();
        }
    }
}
