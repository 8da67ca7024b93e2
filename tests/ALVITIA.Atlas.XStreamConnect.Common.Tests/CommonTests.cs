/*
 * Exercises the shared helpers with xUnit: rule-driven sanitising of log and survey records, deep
 * cloning, encrypting and decrypting a password, and parsing enums from text. Each fact builds its
 * own inputs and checks the helper's result directly, so the facts share no state.
 */
using System;
using System.Collections.Generic;
using ALVITIA.Atlas.XStreamConnect.Common;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;
using ALVITIA.Atlas.XStreamConnect.Common.Utils;
using Xunit;

public class CommonTests
{
    /// <summary>
    /// Builds one sanitising rule. The unit rules below show that the rules apply in list order and
    /// that a later rule sees the output of an earlier one.
    /// </summary>
    private static DataSanitisationDescription Rule(SanitizerType type, string from, string to) =>
        new DataSanitisationDescription { SanitizerType = type, From = from, To = to };

    /// <summary>
    /// A Data subtype that the sanitiser does not handle; the first assertion shows that such
    /// records are left out of the returned list.
    /// </summary>
    private class OtherData : Data { }

    [Fact]
    public void SanitizeRewritesLogCodesAndUnitsAndSurveyUnits()
    {
        var log = new LogData { Code = "gr", Value = new IndexedValue("1000", "FT", "55", "api") };
        var survey = new SurveyData { MD = new ValueData("1000", "ft"), Azim = new ValueData("12", "dega"), TVD = null };
        // Code matching ignores case, so "gr" matches "GR". Units chain: "FT" becomes "m" and then
        // "metre". "api" and "dega" match no rule and stay as they are.
        var rules = new List<DataSanitisationDescription>
        {
            Rule(SanitizerType.CodeSanitizer, "GR", "GAMMA"),
            Rule(SanitizerType.UnitSanitizer, "ft", "m"),
            Rule(SanitizerType.UnitSanitizer, "m", "metre"),
        };

        var result = SanitizerUtil.Sanitize(rules, new List<Data> { log, new OtherData(), survey });

        Assert.Equal(new Data[] { log, survey }, result);
        Assert.Equal("GAMMA", log.Code);
        Assert.Equal("metre", log.Value.IndexUnit);
        Assert.Equal("api", log.Value.Unit);
        Assert.Equal("metre", survey.MD.Unit);
        Assert.Equal("dega", survey.Azim.Unit);
        // A null TVD is skipped rather than given a value.
        Assert.Null(survey.TVD);
        // A null rule list gives an empty result, not the input list.
        Assert.Empty(SanitizerUtil.Sanitize(null, new List<Data> { log }));
    }

    [Fact]
    public void CloneIsADeepCopyKeepingTheRuntimeType()
    {
        Index source = new IndexedValue("1000", "m", "55", "api");

        // The source is declared as the base type, so the IsType check shows that the clone keeps
        // the runtime type IndexedValue.
        var copy = source.Clone<Index>();

        var value = Assert.IsType<IndexedValue>(copy);
        Assert.NotSame(source, copy);
        Assert.Equal("55", value.Value);
        Assert.Null(ObjectClone.Clone<Index>(null));
        Assert.Throws<ArgumentException>(() => new SurveyData().Clone<SurveyData>());
    }

    [Fact]
    public void EncryptedPasswordDecryptsOnThisMachine()
    {
        var secret = Encryptor.EncryptData("p4ssw0rd");

        Assert.NotEqual("p4ssw0rd", secret);
        Assert.Equal("p4ssw0rd", Encryptor.DecryptData(secret));
        Assert.Equal("", Encryptor.EncryptData(""));
    }

    [Fact]
    public void EnumTextFormsParseByDescriptionOrName()
    {
        Assert.Equal(EIndexType.MeasuredDepth, EnumHelper.Parse<EIndexType>("measureddepth"));
        Assert.Equal(EAdapterTransferState.Suspended, EnumHelper.Parse<EAdapterTransferState>("Suspended"));
        // The lowercase form parses, but the member's own spelling "MeasuredDepth" throws
        // ArgumentException. Input must therefore match the accepted text exactly, case included.
        Assert.Throws<ArgumentException>(() => EnumHelper.Parse<EIndexType>("MeasuredDepth"));
    }
}
