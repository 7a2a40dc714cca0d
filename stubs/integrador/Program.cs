// Stand-in of the integrator host program: loads the plug-in as the host does and runs one operation.
// Use: mono integrador.exe <Operacao> <envelope.xml> <url>
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using nfsecomum;
using nfsetipos;

namespace integrador
{
    public static class Program
    {
        static T LeEnvelope<T>(string arquivo)
        {
            using (StreamReader sr = new StreamReader(arquivo))
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
        }

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("uso: integrador.exe <Operacao> <envelope.xml> <url>");
                return 2;
            }
            Assembly plugin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugin_sigiss204.dll"));
            IPluginSolucao solucao = (IPluginSolucao)Activator.CreateInstance(plugin.GetType("plugins.plugin_sigiss204", true));
            string resposta = "";
            try
            {
                switch (args[0])
                {
                    case "Versao":
                        solucao.Versao(ref resposta);
                        break;
                    case "RetornaURLs":
                        string homologacao = "";
                        solucao.RetornaURLs(ref resposta, ref homologacao);
                        resposta = "producao: " + resposta + "\nhomologacao: " + homologacao;
                        break;
                    case "EnviarLoteRps":
                        solucao.BeltaroEnviarLoteRps(LeEnvelope<BeltaroEnviarLoteRpsEnvio>(args[1]), args[2], null, ref resposta);
                        break;
                    case "CancelarNfse":
                        solucao.BeltaroCancelarNfse(LeEnvelope<BeltaroCancelarNfseEnvio>(args[1]), args[2], null, ref resposta);
                        break;
                    case "ConsultarLoteRps":
                        solucao.BeltaroConsultarLoteRps(LeEnvelope<BeltaroConsultarLoteRpsEnvio>(args[1]), args[2], null, ref resposta);
                        break;
                    case "ConsultarNfseRps":
                        solucao.BeltaroConsultarNfseRps(LeEnvelope<BeltaroConsultarNfseRpsEnvio>(args[1]), args[2], null, ref resposta);
                        break;
                    case "ConsultarNfse":
                        solucao.BeltaroConsultarNfse(LeEnvelope<BeltaroConsultarNfseEnvio>(args[1]), args[2], null, ref resposta);
                        break;
                    default:
                        Console.Error.WriteLine("operacao desconhecida: " + args[0]);
                        return 2;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("erro: " + e.GetType().Name + ": " + e.Message);
                return 1;
            }
            Console.WriteLine(resposta);
            return 0;
        }
    }
}
