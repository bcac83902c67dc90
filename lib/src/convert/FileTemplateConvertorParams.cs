/*
 * Holds the three optional templates and the table whose rows fill the detail template in
 * FileTemplateConvertor.convertTemplate.
 */
using System;
using lib.lang;

namespace lib.convert
{
    public class FileTemplateConvertorParams
    {
		public String headerTemplate;
		public String detailTemplate;
		public String footerTemplate;
	    public System.Data.DataTable dataTable;
		public FileTemplateConvertorParams()
        {
        }

    }
}
