/*
 * Checks that sample JSON bodies deserialize into the view types, pass their data-annotation rules
 * and serialize back to identical text. Reading uses web defaults, and writing omits default
 * values, so a sample may hold only non-default values, listed in the order the serializer emits
 * them.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Xunit;

namespace RepertoireElectoralUnique.Tests
{
    public class ViewsTests
    {
        static readonly JsonSerializerOptions web = new JsonSerializerOptions(JsonSerializerDefaults.Web);
        /// <summary>
        /// Null, false and zero are left out on write, but an empty list is not a default and is
        /// still written, as the empty circonscriptionConsulaire array below relies on.
        /// </summary>
        static readonly JsonSerializerOptions sent = new JsonSerializerOptions(web) { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault };

        static T Read<T>(string json) => JsonSerializer.Deserialize<T>(json, web);

        static List<ValidationResult> Validate(object view)
        {
            var errors = new List<ValidationResult>();
            // With validateAllProperties every annotated property is checked rather than only
            // required ones, and failures are collected instead of thrown.
            Validator.TryValidateObject(view, new ValidationContext(view), errors, validateAllProperties: true);
            return errors;
        }

        /// <summary>
        /// Reads the body into T, checks that it validates, and that every value sent is read back.
        /// </summary>
        static void ReadsEveryValue<T>(string json)
        {
            var view = Read<T>(json);
            Assert.Empty(Validate(view));
            // Comparing whole strings means key order and the exact text of values, such as the
            // two date formats, must come back unchanged.
            Assert.Equal(json, JsonSerializer.Serialize(view, sent));
        }

        [Fact]
        public void ReadsRadiationResult() => ReadsEveryValue<ResultatUnitaireRadiationView>(
            """{"demandeRadiation":{"id":7,"referenceExterne":"R-7"},"electeur":{"id":42},"erreurs":[{"code":"E1","libelle":"inconnu"}]}""");

        [Fact]
        public void ReadsRattachement() => ReadsEveryValue<RattachementView>(
            """{"adresseRattachement":{"numeroVoie":"3","libelleVoie":"rue Haute","codePostal":"75001","commune":{"code":"75101","libelle":"Paris"},"pays":{"code":"FR"}},"bureauVote":{"code":"0001","libelle":"Mairie"},"dateInscription":"2024-01-02","dateRadiation":"02/03/2025","mention":{"code":"M"},"motifInscription":{"code":"I"},"motifRadiation":{"code":"R"},"numeroOrdre":3,"statut":{"code":"S"},"typeListe":{"code":"LP"},"ugle":{"code":"75101"}}""");

        [Fact]
        public void ReadsToken() => ReadsEveryValue<RetourToken>("""{"token":"abc","valide":true}""");

        /// <summary>
        /// With no valide key the flag keeps the bool default, false.
        /// </summary>
        [Fact]
        public void TokenWithoutFlagIsInvalid() => Assert.False(Read<RetourToken>("""{"token":"abc"}""").Valide);

        [Fact]
        public void ReadsUgle() => ReadsEveryValue<UgleView>(
            """{"active":true,"canton":{"code":"C1"},"circonscriptionConsulaire":{"code":"CC"},"circonscriptionLegislative":"7501","code":"1234567890","commune":{"code":"75101"},"consulat":{"code":"K"},"libelle":"Paris","periodePreElectorale":true,"periodePreElectoraleL30":true}""");

        [Fact]
        public void UgleLengthRules()
        {
            // Eleven characters is one more than the ten-character code that passes above, and
            // exactly one error naming only code is expected.
            var code = Assert.Single(Validate(Read<UgleView>("""{"code":"12345678901"}""")));
            Assert.Equal("trop long", code.ErrorMessage);
            Assert.Equal("code", Assert.Single(code.MemberNames));

            // A 101-character libelle fails the same way while the absent code raises nothing.
            var libelle = Assert.Single(Validate(Read<UgleView>("{\"libelle\":\"" + new string('a', 101) + "\"}")));
            Assert.Equal("trop long", libelle.ErrorMessage);
            Assert.Equal("libelle", Assert.Single(libelle.MemberNames));

            // Explicit nulls pass, so the length rules do not count a missing value as an error.
            Assert.Empty(Validate(Read<UgleView>("""{"code":null,"libelle":null}""")));
        }

        [Fact]
        public void ReadsUgleReferential()
        {
            ReadsEveryValue<UgleReferentielView>(
                """{"code":"X","commune":{"code":"75101"},"consultat":{"code":"K"},"libelle":"Paris","periodePreElectorale":true,"periodePreElectoraleL30":true}""");
            ReadsEveryValue<UgleSansActiveView>(
                """{"canton":[{"code":"C1"}],"circonscriptionConsulaire":[],"circonscriptionLegislative":[{"code":"L1"}],"code":"X","consulat":{"code":"K"}}""");
            ReadsEveryValue<UgleCodeView>("""{"code":"X"}""");
        }
    }
}
