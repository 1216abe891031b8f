using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Xunit;

namespace RepertoireElectoralUnique.Tests
{
    public class ViewsTests
    {
        static T Read<T>(string json) =>
            JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions(JsonSerializerDefaults.Web));

        static List<ValidationResult> Validate(object view)
        {
            var errors = new List<ValidationResult>();
            Validator.TryValidateObject(view, new ValidationContext(view), errors, validateAllProperties: true);
            return errors;
        }

        [Fact]
        public void ReadsRadiationResult()
        {
            var view = Read<ResultatUnitaireRadiationView>(
                "{\"demandeRadiation\":{\"id\":7,\"referenceExterne\":\"R-7\"},\"electeur\":{\"id\":42},\"erreurs\":[{\"code\":\"E1\",\"libelle\":\"inconnu\"}]}");

            Assert.Equal(7, view.demandeRadiation.id);
            Assert.Equal("R-7", view.demandeRadiation.referenceExterne);
            Assert.Equal(42, view.electeur.id);
            Assert.Equal("E1", Assert.Single(view.erreurs).code);
            Assert.Equal("inconnu", view.erreurs[0].libelle);
            Assert.Empty(Validate(view));
        }

        [Fact]
        public void ReadsRattachement()
        {
            var view = Read<RattachementView>(
                "{\"adresseRattachement\":{\"numeroVoie\":\"3\",\"libelleVoie\":\"rue Haute\",\"codePostal\":\"75001\"," +
                "\"commune\":{\"code\":\"75101\",\"libelle\":\"Paris 1er\"},\"pays\":{\"code\":\"FR\",\"libelle\":\"France\"}}," +
                "\"bureauVote\":{\"code\":\"0001\",\"libelle\":\"Mairie\"},\"dateInscription\":\"2024-01-02\",\"dateRadiation\":\"02/03/2025\"," +
                "\"mention\":{\"code\":\"M\"},\"motifInscription\":{\"code\":\"I\"},\"motifRadiation\":{\"code\":\"R\"},\"numeroOrdre\":3," +
                "\"statut\":{\"code\":\"S\"},\"typeListe\":{\"code\":\"LP\",\"libelle\":\"principale\"},\"ugle\":{\"code\":\"75101\"}}");

            Assert.Equal("3", view.adresseRattachement.numeroVoie);
            Assert.Equal("rue Haute", view.adresseRattachement.libelleVoie);
            Assert.Equal("75001", view.adresseRattachement.codePostal);
            Assert.Equal("Paris 1er", view.adresseRattachement.commune.libelle);
            Assert.Equal("FR", view.adresseRattachement.pays.code);
            Assert.Equal("0001", view.bureauVote.code);
            Assert.Equal("Mairie", view.bureauVote.libelle);
            Assert.Equal("2024-01-02", view.dateInscription);
            Assert.Equal("02/03/2025", view.dateRadiation);
            Assert.Equal("M", view.mention.code);
            Assert.Equal("I", view.motifInscription.code);
            Assert.Equal("R", view.motifRadiation.code);
            Assert.Equal(3, view.numeroOrdre);
            Assert.Equal("S", view.statut.code);
            Assert.Equal("principale", view.typeListe.libelle);
            Assert.Equal("75101", view.ugle.code);
            Assert.Empty(Validate(view));
        }

        [Fact]
        public void ReadsToken()
        {
            var view = Read<RetourToken>("{\"token\":\"abc\",\"valide\":true}");

            Assert.Equal("abc", view.Token);
            Assert.True(view.Valide);
        }

        [Fact]
        public void TokenWithoutFlagIsInvalid()
        {
            Assert.False(Read<RetourToken>("{\"token\":\"abc\"}").Valide);
        }

        [Fact]
        public void ReadsAndValidatesUgle()
        {
            var view = Read<UgleView>(
                "{\"active\":true,\"canton\":{\"code\":\"C1\"},\"circonscriptionConsulaire\":{\"code\":\"CC\"},\"circonscriptionLegislative\":\"7501\"," +
                "\"code\":\"1234567890\",\"commune\":{\"code\":\"75101\"},\"consulat\":{\"code\":\"K\"},\"libelle\":\"Paris\"," +
                "\"periodePreElectorale\":true,\"periodePreElectoraleL30\":false}");

            Assert.True(view.active);
            Assert.Equal("C1", view.canton.code);
            Assert.Equal("CC", view.circonscriptionConsulaire.code);
            Assert.Equal("7501", view.circonscriptionLegislative);
            Assert.Equal("1234567890", view.code);
            Assert.Equal("75101", view.commune.code);
            Assert.Equal("K", view.consulat.code);
            Assert.Equal("Paris", view.libelle);
            Assert.True(view.periodePreElectorale);
            Assert.False(view.periodePreElectoraleL30);
            Assert.Empty(Validate(view));
        }

        [Fact]
        public void UgleLengthRules()
        {
            var code = Assert.Single(Validate(Read<UgleView>("{\"code\":\"12345678901\"}")));
            Assert.Equal("trop long", code.ErrorMessage);
            Assert.Equal("code", Assert.Single(code.MemberNames));

            var libelle = Assert.Single(Validate(Read<UgleView>("{\"libelle\":\"" + new string('a', 101) + "\"}")));
            Assert.Equal("trop long", libelle.ErrorMessage);
            Assert.Equal("libelle", Assert.Single(libelle.MemberNames));

            Assert.Empty(Validate(Read<UgleView>("{\"code\":null,\"libelle\":null}")));
        }

        [Fact]
        public void ReadsUgleReferential()
        {
            var referentiel = Read<UgleReferentielView>(
                "{\"code\":\"X\",\"commune\":{\"code\":\"75101\"},\"consultat\":{\"code\":\"K\"},\"libelle\":\"Paris\",\"periodePreElectorale\":true,\"periodePreElectoraleL30\":true}");
            Assert.Equal("X", referentiel.code);
            Assert.Equal("75101", referentiel.commune.code);
            Assert.Equal("K", referentiel.consultat.code);
            Assert.Equal("Paris", referentiel.libelle);
            Assert.True(referentiel.periodePreElectorale);
            Assert.True(referentiel.periodePreElectoraleL30);

            var sansActive = Read<UgleSansActiveView>(
                "{\"canton\":[{\"code\":\"C1\"}],\"circonscriptionConsulaire\":[],\"circonscriptionLegislative\":[{\"code\":\"L1\"}],\"code\":\"X\",\"consulat\":{\"code\":\"K\"}}");
            Assert.Equal("C1", Assert.Single(sansActive.canton).code);
            Assert.Empty(sansActive.circonscriptionConsulaire);
            Assert.Equal("L1", Assert.Single(sansActive.circonscriptionLegislative).code);
            Assert.Equal("X", sansActive.code);
            Assert.Equal("K", sansActive.consulat.code);

            Assert.Equal("X", Read<UgleCodeView>("{\"code\":\"X\"}").code);
        }
    }
}
