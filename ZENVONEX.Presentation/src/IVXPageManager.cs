/*
 * What the main window asks of the page manager: the form, language, navigation bar and page
 * container at start, then the start page, page changes and the reconnect.
 */
using ZENVONEX.Presentation.View;
using ZENVONEX.Presentation.View.Page;
using ZENVONEX.Presentation.View.Pages;

namespace ZENVONEX.Presentation
{
    public interface IVXPageManager
    {
        VXPageStart PageStart { get; }

        void InitializeSetup(VXMainForm mainForm);
        void InitializeLanguage(string language);
        void InitializeNavigation(VXNavigationBar navigation);
        void InitializePages(TableLayoutPanel container);
        void PresentPage(VXPage? page);
        void Reset();
    }
}
