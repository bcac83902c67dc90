/*
 * Checks the template convertors: placeholders filled from a Hashtable, from a StringDictionary
 * with custom delimiters, from a DataRow and from a date. It also checks the file convertor's
 * header, detail and footer layout, and that ZipCompression restores its input byte for byte.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using lib.convert;
using lib.util;
using System.IO;
using Xunit;

public class ConvertTests
{
    [Fact]
    public void TemplateFilledFromEachSource()
    {
        Hashtable dic = new Hashtable();
        dic["name"] = "World";
        // A placeholder with no entry stays as written, and a null template gives null.
        Assert.Equal("Hello World {missing}!", TemplateConvertor.convertTemplate("Hello {name} {missing}!", dic));
        Assert.Null(TemplateConvertor.convertTemplate((String)null, dic));

        StringDictionary sd = new StringDictionary();
        sd["name"] = "SD";
        Assert.Equal("<SD> [x]", TemplateConvertor.convertTemplate("[", "]", "<[name]> [x]", sd));

        DataTable t = new DataTable();
        t.Columns.Add("A", typeof(int));
        t.Rows.Add(1);
        Assert.Equal("A=1 {B}", TemplateConvertor.convertTemplate("A={A} {B}", t.Rows[0]));

        // Here the placeholders are date patterns: MMM becomes MAR for March, while {Q} stays as
        // written.
        Assert.Equal("F20240305_MAR{Q}", TemplateConvertor.convertTemplate("F{yyyyMMdd}_{MMM}{Q}", new DateTime(2024, 3, 5)));
    }

    [Fact]
    public void FileTemplateGivesHeaderLinesAndFooter()
    {
        DataTable t = new DataTable();
        t.Columns.Add("A");
        t.Rows.Add("1");
        t.Rows.Add("2");
        FileTemplateConvertorParams p = new FileTemplateConvertorParams();
        p.headerTemplate = "H";
        p.detailTemplate = "<{A}>";
        p.footerTemplate = "F";
        p.dataTable = t;
        String nl = Environment.NewLine;
        // Every part, the footer included, ends with a newline.
        Assert.Equal("H" + nl + "<1>" + nl + "<2>" + nl + "F" + nl, new FileTemplateConvertor().convertTemplate(p));
    }

    [Fact]
    public void ZipCompressionRoundTrip()
    {
        byte[] data = new byte[10000];
        new Random(1).NextBytes(data);
        MemoryStream packed = new MemoryStream();
        ZipCompression.Compress(new MemoryStream(data), packed);
        // The packed stream must be rewound before Decompress reads it.
        packed.Position = 0;
        MemoryStream unpacked = new MemoryStream();
        ZipCompression.Decompress(packed, unpacked);
        Assert.Equal(data, unpacked.ToArray());
    }
}
