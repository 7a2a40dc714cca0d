/*
 * Unit tests for how the plugin converts the common Beltaro request types into the nfse_sigiss204
 * schema types, calling the plugin object directly with no service running. Each test loads a
 * sample request with Ambiente.Exemplo, changes a few fields, converts it and checks the resulting
 * object. The batch test ends by serializing the result and validating it against the schema file,
 * so a mapping that produces invalid XML fails there even when every field assertion passes.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using nfsecomum;
using nfsetipos;
using Xunit;

namespace plugin_sigiss204.Tests
{
    public class ConversaoTestes
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so this plugin instance is never
        /// shared between tests.
        /// </summary>
        readonly plugins.plugin_sigiss204 plugin = new plugins.plugin_sigiss204();

        /// <summary>
        /// The first two cases show that the item code is accepted without and with the dot. The
        /// third shows that an unknown item falls back to Item0101 instead of throwing.
        /// </summary>
        [Theory]
        [InlineData("0107", nfse_sigiss204.tsItemListaServico.Item0107)]
        [InlineData("17.01", nfse_sigiss204.tsItemListaServico.Item1701)]
        [InlineData("99.99", nfse_sigiss204.tsItemListaServico.Item0101)]
        public void RetornaItemListaServico_com_e_sem_ponto_e_item_desconhecido(string item, nfse_sigiss204.tsItemListaServico esperado)
        {
            Assert.Equal(esperado, plugin.RetornaItemListaServico(item));
        }

        [Fact]
        public void SelecionaUF_aceita_minusculas_e_usa_DF_para_estado_desconhecido()
        {
            // Lowercase input gives the same enum value as uppercase.
            Assert.Equal(nfse_sigiss204.tsUf.MG, plugin.SelecionaUF("mg"));
            // An unknown abbreviation gives DF rather than an error.
            Assert.Equal(nfse_sigiss204.tsUf.DF, plugin.SelecionaUF("XX"));
        }

        [Fact]
        public void ConverteEnviarLoteRpsEnvio_municipio_de_incidencia_contato_endereco_exterior_e_esquema()
        {
            BeltaroEnviarLoteRpsEnvio envio = Ambiente.Exemplo<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRps");
            // The test expects Uf "EX" together with a country code to make the converter emit a
            // foreign address, which is checked further down.
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Tomador.Endereco.Uf = "EX";
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.CodigoPais = "1600";
            // The second RPS gets only a phone while the first keeps the sample's phone and email,
            // so both the two-entry and one-entry contact cases are covered.
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[1].InfDeclaracaoPrestacaoServico.Tomador.Contato = new tcContato { Telefone = "3133330000" };
            envio.EnviarLoteRpsEnvio.LoteRps.QuantidadeRps = 2;

            nfse_sigiss204.EnviarLoteRpsEnvio lote = plugin.ConverteEnviarLoteRpsEnvio(envio);

            nfse_sigiss204.tcDadosServico exigivel = lote.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico;
            nfse_sigiss204.tcDadosServico imune = lote.LoteRps.ListaRps[1].InfDeclaracaoPrestacaoServico.Servico;
            // The first RPS must carry MunicipioIncidencia with its Specified flag set. The second
            // must leave the flag false so that XmlSerializer omits the element.
            Assert.True(exigivel.MunicipioIncidenciaSpecified);
            Assert.Equal(3131307, exigivel.MunicipioIncidencia);
            Assert.False(imune.MunicipioIncidenciaSpecified);

            nfse_sigiss204.tcContato ambos = lote.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.TomadorServico.Contato;
            // tcContato holds parallel arrays: ItemsElementName names the element for the Items
            // entry at the same index, and the order Telefone then Email is asserted.
            Assert.Equal(new[] { nfse_sigiss204.ItemsChoiceType.Telefone, nfse_sigiss204.ItemsChoiceType.Email }, ambos.ItemsElementName);
            Assert.Equal(new[] { "3138220000", "maria@example.com" }, ambos.Items);
            nfse_sigiss204.tcContato telefone = lote.LoteRps.ListaRps[1].InfDeclaracaoPrestacaoServico.TomadorServico.Contato;
            Assert.Equal(new[] { nfse_sigiss204.ItemsChoiceType.Telefone }, telefone.ItemsElementName);

            // The same envio is converted again after swapping the contact, covering email only
            // and then a null contact, which must give a null Contato.
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[1].InfDeclaracaoPrestacaoServico.Tomador.Contato = new tcContato { Email = "contato@example.com" };
            nfse_sigiss204.tcContato email = plugin.ConverteEnviarLoteRpsEnvio(envio).LoteRps.ListaRps[1].InfDeclaracaoPrestacaoServico.TomadorServico.Contato;
            Assert.Equal(new[] { nfse_sigiss204.ItemsChoiceType.Email }, email.ItemsElementName);
            Assert.Equal(new[] { "contato@example.com" }, email.Items);
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[1].InfDeclaracaoPrestacaoServico.Tomador.Contato = null;
            Assert.Null(plugin.ConverteEnviarLoteRpsEnvio(envio).LoteRps.ListaRps[1].InfDeclaracaoPrestacaoServico.TomadorServico.Contato);

            // Item can hold either address type, and IsType fails if anything other than
            // tcEnderecoExterior was produced.
            nfse_sigiss204.tcEnderecoExterior exterior = Assert.IsType<nfse_sigiss204.tcEnderecoExterior>(lote.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.TomadorServico.Item);
            Assert.Equal("1600", exterior.CodigoPais);

            // Schema errors in the mapping surface here, in the validation against
            // nfse_sigiss204.xsd under the given namespace.
            StringWriter xml = new StringWriter();
            new XmlSerializer(typeof(nfse_sigiss204.EnviarLoteRpsEnvio)).Serialize(xml, lote);
            ValidadorXml.ValidaXML("http://www.abrasf.org.br/nfse.xsd", "nfse_sigiss204.xsd", Funcoes.FunGenericas.CriaXmlDocument(xml.ToString()));
        }

        [Fact]
        public void ConverteCancelarNfseEnvio_formata_o_numero_salvo_com_formataNumero_nao()
        {
            BeltaroCancelarNfseEnvio envio = Ambiente.Exemplo<BeltaroCancelarNfseEnvio>("CancelarNfse");
            // With the sample's CNPJ, the stored number "202600000000007" is expected to come out
            // as "7".
            envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero = "202600000000007";
            Assert.Equal("7", plugin.ConverteCancelarNfseEnvio(envio).Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);

            // With CNPJ_NUMERO_PREFEITURA the stored number must pass through unchanged.
            envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item = Ambiente.CNPJ_NUMERO_PREFEITURA;
            Assert.Equal("202600000000007", plugin.ConverteCancelarNfseEnvio(envio).Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);
        }

        [Fact]
        public void VerificaNumeroNfseParam_mantem_o_numero_da_prefeitura_so_com_s()
        {
            // The same rule is checked on the static helper: Ambiente.CNPJ gives "7", while
            // CNPJ_NUMERO_PREFEITURA keeps the full value.
            Assert.Equal("7", plugins.plugin_sigiss204.VerificaNumeroNfseParam(Ambiente.CNPJ, "202600000000007"));
            Assert.Equal("202600000000007", plugins.plugin_sigiss204.VerificaNumeroNfseParam(Ambiente.CNPJ_NUMERO_PREFEITURA, "202600000000007"));
        }
    }
}
