/*
 * Edit view model for a GEPS template that lists the template's known parameters and refuses text
 * that uses any other bracketed name. The constructor loads the parameters once into paramList and
 * builds TemplateParams from them. IsValidate strips every known parameter token from the text and
 * treats any bracket left over as an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Core.Data;
using System.Windows;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class GEPSTemplateEditViewModel : AbstractEditViewModel<GEPSTemplate, GEPSTemplateDAO, IEditView>
    {
        public GEPSTemplateEditViewModel(ExecuteType executeType, GEPSTemplate item, IEditView view) : base(executeType, item, view)
        {
            this.TemplateParams = getParamString(item);
        }

        private List<GEPSTemplateParam> paramList
        {
            get;
            set;
        }

        private string getParamString(GEPSTemplate item)
        {
            GEPSTemplateParamDAO dao = new GEPSTemplateParamDAO(this._context);
            this.paramList = dao.GetParams(item.Id);

            // Parameters A and B give "[A], [B]"; a template with no parameters gives an empty
            // string.
            return string.Join(", ", paramList.Select(x => "[" + x.ParamName + "]"));
        }

        private string replaceParams(string text, List<GEPSTemplateParam> paramList)
        {
            string newText = text;
            foreach (var item in paramList)
            {
                newText = newText.Replace("[" + item.ParamName + "]", string.Empty);
            }
            return newText;
        }

        private bool validateTemplateText(string text)
        {
            var newText = replaceParams(text, this.paramList);

            // For example, with the parameters Name and Date, the text "Dear [Name], [Date]
            // [Code]" leaves "[Code]", so the message shows the remaining text and validation
            // fails.
            if (newText.Contains("[") || newText.Contains("]"))
            {
                _view.ShowMessage("В тексте указаны некорректные параметры. Текст после замены параметров:" + Environment.NewLine + newText, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        public string TemplateParams
        {
            get;
            private set;
        }

        protected override bool IsValidate()
        {
            if (!validateTemplateText(this.Model.TemplateText))
            {
                return false;
            }

            // Base validation runs only after the template text passes the parameter check.
            return base.IsValidate();
        }
    }
}
