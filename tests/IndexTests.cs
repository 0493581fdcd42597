/*
 * Renders the Index page with bUnit and checks its interactive parts (the text mask, the tabs and
 * the dropdown toggle) and the markup of its buttons, card, breadcrumb, grouped select and
 * pagination.
 */
using Bunit;
using Xunit;

namespace Blazor_Bootstrap1.Tests
{
    public class IndexTests : BunitContext
    {
        [Fact]
        public void MaskTakesLettersAndSpacesAndRefusesADigit()
        {
            var page = Render<Pages.Index>();

            page.Find("input[type=text]").Input("Ana Maria");
            // The second input adds a digit, which the mask must reject, so the value stays at the
            // last accepted text.
            page.Find("input[type=text]").Input("Ana Maria1");

            Assert.Equal("Ana Maria", page.Find("input[type=text]").GetAttribute("value"));
        }

        [Fact]
        public void ClickedTabIsTheOnlyActiveOne()
        {
            var page = Render<Pages.Index>();
            Assert.Equal("Home", page.Find(".nav-link.active").TextContent);

            page.FindAll(".nav-link").Single(link => link.TextContent == "Perfil").Click();

            // Comparing the full list of active links, not just the first, proves that Home lost
            // its active class.
            Assert.Equal(new[] { "Perfil" }, page.FindAll(".nav-link.active").Select(link => link.TextContent));
        }

        [Fact]
        public void DropdownToggleShowsThenHidesTheMenu()
        {
            var page = Render<Pages.Index>();
            Assert.Empty(page.FindAll(".dropdown-menu.show"));

            page.Find(".dropdown-toggle").Click();
            Assert.Single(page.FindAll(".dropdown-menu.show"));

            // A second click on the same toggle must close the menu again.
            page.Find(".dropdown-toggle").Click();
            Assert.Empty(page.FindAll(".dropdown-menu.show"));
        }

        [Fact]
        public void RendersTheBootstrapParts()
        {
            var page = Render<Pages.Index>();

            // The first nine buttons come in this order: one per color from primary to dark, then
            // one that carries only the btn class.
            Assert.Equal(
                new[] { "btn btn-primary", "btn btn-secondary", "btn btn-success", "btn btn-warning", "btn btn-danger", "btn btn-info", "btn btn-light", "btn btn-dark", "btn" },
                page.FindAll("button.btn").Take(9).Select(button => button.ClassName));
            Assert.Equal("/images/sonho.jpg", page.Find(".card-img-top").GetAttribute("src"));
            Assert.Equal("Imagem no Card", page.Find(".card-img-top").GetAttribute("alt"));
            // Size is left unset, so CardTitle renders an h5.
            Assert.Equal("Exemplo de Card", page.Find("h5.card-title").TextContent);
            Assert.Equal("Emails", page.Find(".breadcrumb-item.active").TextContent);
            Assert.Equal(new[] { "Grupo 1", "Grupo 2" }, page.FindAll("select optgroup").Select(group => group.GetAttribute("label")));
            Assert.Equal(new[] { "1", "2", "3", "4" }, page.FindAll("optgroup option").Select(option => option.GetAttribute("value")));
            Assert.Equal(5, page.FindAll(".pagination .page-item .page-link").Count);
        }
    }
}
