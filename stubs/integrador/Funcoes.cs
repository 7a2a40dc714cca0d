// Stand-in of the host's library Funcoes: XML helper and the integrator's settings (integrador_nfse.xml).
using System.Xml;

namespace Funcoes
{
    public static class FunGenericas
    {
        public static XmlDocument CriaXmlDocument(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        /* Texto do elemento chave na empresa do CNPJ em integrador_nfse.xml; "" quando nao ha */
        public static string BuscaComplementosConfigurador(string cnpj, string chave)
        {
            XmlDocument config = new XmlDocument();
            config.Load("integrador_nfse.xml");
            foreach (XmlNode empresa in config.DocumentElement.ChildNodes)
            {
                if (empresa.FirstChild != null && empresa.FirstChild.InnerText == cnpj && empresa[chave] != null)
                    return empresa[chave].InnerText;
            }
            return "";
        }
    }
}
