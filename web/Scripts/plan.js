// The Plan script of the add-plan page.
var Plan = {
    // Shows the rows of the combobox's section whose data-toggle names the chosen provider and
    // hides the other rows that name providers.
    TogglePlanResources: function (selector) {
        var provider = $(selector).val();
        $(selector).closest("table").find("tr[data-toggle]").each(function () {
            var providers = $(this).attr("data-toggle");
            if (providers) {
                $(this).toggle($.inArray(provider, providers.split(",")) >= 0);
            }
        });
    }
};
