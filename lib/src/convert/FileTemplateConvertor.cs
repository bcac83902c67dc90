/*
 * Renders a whole text file from three optional templates through TemplateConvertor. The detail
 * template is filled once for each row of the data table, and each result ends in a newline.
 * Header and footer are filled from a new, empty dictionary. The output is header, then details,
 * then footer, and a null template adds nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using lib.lang;

namespace lib.convert
{
    public class FileTemplateConvertor
    {
        public FileTemplateConvertor()
        {
        }

        public string convertTemplate(FileTemplateConvertorParams a_param)
        {
            StringBuilder detail = new StringBuilder();			        
			if (a_param.detailTemplate != null) 
			{
				foreach (DataRow dr in a_param.dataTable.Select()) 
				{
                    detail.Append(TemplateConvertor.convertTemplate(a_param.detailTemplate, dr) + Environment.NewLine);
				}
			}
			// With this dictionary empty, the dictionary evaluator writes each header and footer
			// placeholder back as it was written.
			IDictionary dic = new Hashtable();
			StringBuilder header = new StringBuilder();
			if (a_param.headerTemplate != null) 
			{				
				header.Append(TemplateConvertor.convertTemplate(a_param.headerTemplate, dic) + Environment.NewLine);
			}
			StringBuilder footer = new StringBuilder();
			if (a_param.footerTemplate != null) 
			{				
				footer.Append(TemplateConvertor.convertTemplate(a_param.footerTemplate, dic) + Environment.NewLine);
			}
			return header.Append(detail).Append(footer).ToString();       
        }
     
    }
}
