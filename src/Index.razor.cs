/*
 * Renders the site's root page as a static showcase of Blazorise components: a masked text box, a
 * grouped select, a date picker, colored buttons, a card, tabs, a breadcrumb, a dropdown and a
 * pagination bar. BuildRenderTree writes each widget in turn into the page's render tree. Nested
 * widgets go through private static helpers that open a component, set its parameters and supply
 * its ChildContent as a RenderFragment. The two fragment helpers at the end wrap strings, either
 * escaped as text or inserted as raw markup. The page holds no state, so each render yields the
 * same output.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Blazorise;

namespace Blazor_Bootstrap1.Pages
{
    /// <summary>
    /// The route attribute makes this component the page served at the application root.
    /// </summary>
    [Route("/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// Each entry yields one button, in this order, so adding a pair here adds a button with no
        /// other change.
        /// </summary>
        private static readonly (Color Color, string Text)[] ColorButtons =
        {
            (Color.Primary, "Primary"),
            (Color.Secondary, "Secondary"),
            (Color.Success, "Success"),
            (Color.Warning, "Warning"),
            (Color.Danger, "Danger"),
            (Color.Info, "Info"),
            (Color.Light, "Light"),
            (Color.Dark, "Dark"),
        };

        /// <summary>
        /// Sequence numbers on this builder rise through the top-level widgets. Each nested
        /// fragment and helper starts again at 0 because it writes inside its own component's
        /// content.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h3>Demo - Blazorize </h3>\r\n\r\n");

            builder.OpenComponent<TextEdit>(1);
            // With MaskType.RegEx, EditMask is read as a regular expression. This one allows only
            // ASCII letters and spaces, e.g. "Ana Paula" passes and "Ana1" does not.
            builder.AddAttribute(2, "MaskType", MaskType.RegEx);
            builder.AddAttribute(3, "EditMask", "^[a-zA-Z ]*$");
            builder.AddAttribute(4, "Placeholder", "EditMask (só letras)");
            builder.CloseComponent();
            builder.AddMarkupContent(5, "\r\n");

            // The int type argument must match the SelectItem<int> values added by AddSelectItem:
            // 1 to 4 across two groups.
            builder.OpenComponent<SelectEdit<int>>(6);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(select =>
            {
                AddSelectGroup(select, "Grupo 1", 1, "Opçao 1", 2, "Opçao 2");
                AddSelectGroup(select, "Grupo 2", 3, "Opçao 3", 4, "Opçao 4");
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(8, "\r\n");

            // No parameters are set, so the date picker uses all of its defaults.
            builder.OpenComponent<DateEdit>(9);
            builder.CloseComponent();
            builder.AddMarkupContent(10, "\r\n");

            // Every pass reuses sequence numbers 11 to 14. This is valid because each pass emits
            // the same structure, so the diff can pair the buttons by position.
            foreach (var (color, text) in ColorButtons)
            {
                builder.OpenComponent<Button>(11);
                builder.AddAttribute(12, "Color", color);
                builder.AddAttribute(13, "ChildContent", TextFragment(text));
                builder.CloseComponent();
                builder.AddMarkupContent(14, "\r\n");
            }

            // No Color is passed, so this button shows the component's default look. That
            // contrasts with the colored buttons above.
            builder.OpenComponent<Button>(15);
            builder.AddAttribute(16, "ChildContent", TextFragment("None"));
            builder.CloseComponent();
            builder.AddMarkupContent(17, "\r\n");

            builder.OpenComponent<Card>(18);
            builder.AddAttribute(19, "ChildContent", (RenderFragment)(card =>
            {
                // Image, then body, in this order, so the picture sits above the title, text and
                // button.
                card.OpenComponent<CardImage>(0);
                card.AddAttribute(1, "Source", "/images/sonho.jpg");
                card.AddAttribute(2, "Alt", "Imagem no Card");
                card.CloseComponent();

                card.OpenComponent<CardBody>(3);
                card.AddAttribute(4, "ChildContent", (RenderFragment)(body =>
                {
                    body.OpenComponent<CardTitle>(0);
                    // Size is passed as the int 5 and sets the title's heading size.
                    body.AddAttribute(1, "Size", 5);
                    body.AddAttribute(2, "ChildContent", TextFragment("Exemplo de Card"));
                    body.CloseComponent();

                    body.OpenComponent<CardText>(3);
                    // The surrounding newlines and indentation are kept inside the markup. In HTML
                    // rendering they collapse to ordinary whitespace.
                    body.AddAttribute(4, "ChildContent", MarkupFragment("\r\n            Texto de exemplo usado no Card\r\n        "));
                    body.CloseComponent();

                    body.OpenComponent<Button>(5);
                    body.AddAttribute(6, "Color", Color.Primary);
                    body.AddAttribute(7, "ChildContent", TextFragment("Button"));
                    body.CloseComponent();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(20, "\r\n");

            builder.OpenComponent<Tabs>(21);
            builder.AddAttribute(22, "ChildContent", (RenderFragment)(tabs =>
            {
                // Only the first tab is marked active, so "Home" is shown selected on first
                // render.
                AddTab(tabs, "home", "Home", true);
                AddTab(tabs, "profile", "Perfil", false);
                AddTab(tabs, "messages", "Mensagem", false);
                AddTab(tabs, "settings", "Configuração", false);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(23, "\r\n");

            builder.OpenComponent<Breadcrumb>(24);
            builder.AddAttribute(25, "ChildContent", (RenderFragment)(breadcrumb =>
            {
                AddBreadcrumbItem(breadcrumb, "Home", false);
                AddBreadcrumbItem(breadcrumb, "Arquivos", false);
                // Only the last item is flagged active, marking "Emails" as the current location.
                AddBreadcrumbItem(breadcrumb, "Emails", true);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(26, "\r\n");

            builder.OpenComponent<Dropdown>(27);
            builder.AddAttribute(28, "ChildContent", (RenderFragment)(dropdown =>
            {
                dropdown.OpenComponent<DropdownToggle>(0);
                dropdown.AddAttribute(1, "Color", Color.Primary);
                dropdown.AddAttribute(2, "ChildContent", MarkupFragment("\r\n        Dropdown\r\n    "));
                dropdown.CloseComponent();

                // The menu holds two items split by a divider. The items have no click handlers,
                // so choosing one does nothing beyond what the component does itself.
                dropdown.OpenComponent<DropdownMenu>(3);
                dropdown.AddAttribute(4, "ChildContent", (RenderFragment)(menu =>
                {
                    menu.OpenComponent<DropdownItem>(0);
                    menu.AddAttribute(1, "ChildContent", MarkupFragment("Minha Opção"));
                    menu.CloseComponent();

                    menu.OpenComponent<DropdownDivider>(2);
                    menu.CloseComponent();

                    menu.OpenComponent<DropdownItem>(3);
                    menu.AddAttribute(4, "ChildContent", MarkupFragment("Outra opção"));
                    menu.CloseComponent();
                }));
                dropdown.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(29, "\r\n");

            builder.OpenComponent<Pagination>(30);
            builder.AddAttribute(31, "ChildContent", (RenderFragment)(pagination =>
            {
                // The arrow entries pass HTML spans, which MarkupFragment inserts unescaped. The
                // aria-hidden span keeps screen readers from announcing the arrow glyph.
                AddPaginationItem(pagination, "<span aria-hidden=\"true\">«</span>");
                AddPaginationItem(pagination, "1");
                AddPaginationItem(pagination, "2");
                AddPaginationItem(pagination, "3");
                AddPaginationItem(pagination, "<span aria-hidden=\"true\">»</span>");
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// AddContent HTML-encodes the string. Use this helper for plain text and MarkupFragment
        /// when the string holds tags.
        /// </summary>
        private static RenderFragment TextFragment(string text)
        {
            return content => content.AddContent(0, text);
        }

        /// <summary>
        /// AddMarkupContent inserts the string as raw HTML, so it must hold well-formed markup.
        /// </summary>
        private static RenderFragment MarkupFragment(string markup)
        {
            return content => content.AddMarkupContent(0, markup);
        }

        /// <summary>
        /// Emits one labeled group holding exactly two items, in the given order.
        /// </summary>
        private static void AddSelectGroup(RenderTreeBuilder builder, string label, int firstValue, string firstText, int secondValue, string secondText)
        {
            builder.OpenComponent<SelectGroup>(0);
            builder.AddAttribute(1, "Label", label);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(group =>
            {
                AddSelectItem(group, firstValue, firstText);
                AddSelectItem(group, secondValue, secondText);
            }));
            builder.CloseComponent();
        }

        private static void AddSelectItem(RenderTreeBuilder builder, int value, string text)
        {
            // Value is typed int to agree with the SelectEdit<int> that contains these items.
            builder.OpenComponent<SelectItem<int>>(0);
            builder.AddAttribute(1, "Value", value);
            builder.AddAttribute(2, "ChildContent", MarkupFragment(text));
            builder.CloseComponent();
        }

        private static void AddTab(RenderTreeBuilder builder, string name, string text, bool isActive)
        {
            builder.OpenComponent<Tab>(0);
            builder.AddAttribute(1, "Name", name);
            // IsActive is added only when true, so inactive tabs keep the component's default.
            // Skipping sequence 2 leaves a gap, which the builder accepts.
            if (isActive)
            {
                builder.AddAttribute(2, "IsActive", true);
            }
            builder.AddAttribute(3, "ChildContent", TextFragment(text));
            builder.CloseComponent();
        }

        private static void AddBreadcrumbItem(RenderTreeBuilder builder, string text, bool isActive)
        {
            builder.OpenComponent<BreadcrumbItem>(0);
            // As in AddTab, the flag is omitted rather than passed as false.
            if (isActive)
            {
                builder.AddAttribute(1, "IsActive", true);
            }
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<BreadcrumbLink>(0);
                // Each link points to "#", so clicking one stays on this page.
                item.AddAttribute(1, "To", "#");
                item.AddAttribute(2, "ChildContent", TextFragment(text));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private static void AddPaginationItem(RenderTreeBuilder builder, string markup)
        {
            builder.OpenComponent<PaginationItem>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<PaginationLink>(0);
                // The markup is padded with a newline and indentation on each side before being
                // inserted raw. For example, "1" becomes the number surrounded by whitespace
                // inside the link.
                item.AddAttribute(1, "ChildContent", MarkupFragment("\r\n            " + markup + "\r\n        "));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
