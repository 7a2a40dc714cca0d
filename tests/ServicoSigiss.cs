/*
 * Starts the local SIGISS service on a free loopback port and exposes the plugin through
 * IPluginSolucao, plus a helper that reads element texts from XML responses. The constructor
 * starts the service before EnviaLote can be used, and Dispose stops it.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using nfsecomum;
using nfsetipos;

namespace plugin_sigiss204.Tests
{
    /* O servico SIGISS de substituicao numa porta livre de 127.0.0.1 e o plug-in, chamado pelo IPluginSolucao como o integrador faz */
    public class ServicoSigiss : IDisposable
    {
        public readonly string Url;
        /// <summary>
        /// The cast throws when the object is built if the plugin type does not implement
        /// IPluginSolucao.
        /// </summary>
        public readonly IPluginSolucao Plugin = (IPluginSolucao)Activator.CreateInstance(typeof(plugins.plugin_sigiss204));
        readonly sigiss.Servico servico;

        public ServicoSigiss(bool loteVazio = false)
        {
            // Port 0 makes the system choose a free port, which is read back and handed to Servico
            // after the listener is stopped.
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            servico = new sigiss.Servico(porta, loteVazio);
            servico.Inicia();
            Url = "http://127.0.0.1:" + porta + "/ws";
        }

        public string EnviaLote(BeltaroEnviarLoteRpsEnvio envio = null)
        {
            string resposta = "";
            // When no envio is given, the EnviarLoteRps sample is sent, and the reply comes back
            // through the ref string.
            Plugin.BeltaroEnviarLoteRps(envio ?? Ambiente.Exemplo<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRps"), Url, null, ref resposta);
            return resposta;
        }

        public void Dispose()
        {
            servico.Para();
        }

        /* Textos dos elementos de um nome na resposta */
        public static string[] Textos(string resposta, string nome)
        {
            // Elements are matched by local name only, so namespaces in the response are ignored,
            // and the result is an empty array when no element matches.
            return XDocument.Parse(resposta).Descendants().Where(e => e.Name.LocalName == nome).Select(e => e.Value).ToArray();
        }
    }
}
