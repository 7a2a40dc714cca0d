/*
 * Integration tests that call the plugin against the local SIGISS service started by ServicoSigiss
 * and read the results out of the XML responses. Because xUnit makes a new class instance for each
 * test, each test gets its own service, and Dispose stops it.
 */
using System;
using System.IO;
using nfsetipos;
using Xunit;

namespace plugin_sigiss204.Tests
{
    public class EnvioCancelamentoTestes : IDisposable
    {
        readonly ServicoSigiss sigiss = new ServicoSigiss();

        public void Dispose()
        {
            sigiss.Dispose();
        }

        [Fact]
        public void EnviarLoteRps_responde_o_protocolo_guarda_o_primeiro_rps_e_recusa_o_lote_repetido()
        {
            string resposta = sigiss.EnviaLote();

            // Exactly one Protocolo is expected, and the file named CNPJ.protocolo under controle
            // must contain "101|A|1".
            string protocolo = Assert.Single(ServicoSigiss.Textos(resposta, "Protocolo"));
            Assert.Equal("101|A|1", File.ReadAllText(Path.Combine("controle", Ambiente.CNPJ + "." + protocolo)).Trim());

            // Resending the same sample must be refused, with no Protocolo and the single code
            // E10.
            resposta = sigiss.EnviaLote();
            Assert.Empty(ServicoSigiss.Textos(resposta, "Protocolo"));
            Assert.Equal("E10", Assert.Single(ServicoSigiss.Textos(resposta, "Codigo")));
        }

        [Fact]
        public void CancelarNfse_confirma_com_o_numero_da_nota_e_recusa_o_segundo_cancelamento()
        {
            // A batch is sent first so that a note exists to cancel. The number is the current
            // year followed by 00000000002, and the response must report "2".
            sigiss.EnviaLote();
            BeltaroCancelarNfseEnvio envio = Ambiente.Exemplo<BeltaroCancelarNfseEnvio>("CancelarNfse");
            envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero = DateTime.Now.Year + "00000000002";
            string resposta = "";

            sigiss.Plugin.BeltaroCancelarNfse(envio, sigiss.Url, null, ref resposta);
            Assert.Single(ServicoSigiss.Textos(resposta, "RetCancelamento"));
            Assert.Equal("2", Assert.Single(ServicoSigiss.Textos(resposta, "Numero")));

            // A second cancellation of the same note must return E79 and no RetCancelamento.
            sigiss.Plugin.BeltaroCancelarNfse(envio, sigiss.Url, null, ref resposta);
            Assert.Empty(ServicoSigiss.Textos(resposta, "RetCancelamento"));
            Assert.Equal("E79", Assert.Single(ServicoSigiss.Textos(resposta, "Codigo")));
        }
    }
}
