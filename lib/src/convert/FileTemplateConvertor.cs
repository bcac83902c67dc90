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
            StringBuilder sb = new StringBuilder();			        
			if (a_param.detailTemplate != null) 
			{
				foreach (DataRow dr in a_param.dataTable.Select()) 
				{
                    sb.Append(TemplateConvertor.convertTemplate(a_param.detailTemplate, dr) + Environment.NewLine);
				}
			}
			IDictionary dic = new Hashtable();
			StringBuilder sb1 = new StringBuilder();
			if (a_param.headerTemplate != null) 
			{				
				sb1.Append(TemplateConvertor.convertTemplate(a_param.headerTemplate, dic) + Environment.NewLine);
			}
			StringBuilder sb2 = new StringBuilder();
			if (a_param.footerTemplate != null) 
			{				
				sb2.Append(TemplateConvertor.convertTemplate(a_param.footerTemplate, dic) + Environment.NewLine);
			}
			return sb1.Append(sb).Append(sb2).ToString();       
        }
     
    }
}
