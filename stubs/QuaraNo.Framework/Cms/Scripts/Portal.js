// Stand-in for the CMS host's browser script Portal: named forms, the auto-load-more list and its filter, the
// form handler that saves a form, and the alert box; only what the shop's admin views call, kept plain.
"use strict";

(function ($) {
    // CMS configuration of the named forms: the filter bar's fields and buttons, and where a tab's form is loaded from.
    const forms = {
        articleFilter: {
            fields: [
                { name: "Filter.FkArticleGroup", label: "Article group", options: "FkArticleGroup" },
                { name: "Filter.FkArticleType", label: "Article type", options: "FkArticleType" },
                { name: "Filter.ShowAll", label: "Show all", type: "checkbox" }
            ],
            buttons: [
                { id: "bttnSearch", label: "Search" },
                { id: "bttnNew", label: "New", className: "disabled hide" }
            ]
        },
        articleTabs: { url: "/ShopArticleAdmin/Details" }
    };

    // The CMS's style sheet, as far as these forms need it; its icon font gives way to words.
    $("<style/>").text(".hide{display:none}.icon-ok::before{content:'Save'}.icon-cancel::before{content:'Close'}"
        + ".button-bar a,.cms-filter>*{margin-right:1em}ul.overview{list-style:none;padding:0}"
        + "ul.overview li{display:flex;padding:.2em 0;cursor:pointer}ul.overview li.header{font-weight:bold}"
        + "ul.overview li.inactive{color:gray}.cms-alert{position:fixed;top:20%;left:30%;padding:1em;background:#fff;border:2px solid #c00}")
        .appendTo("head");

    function bindEvents($element, events) {
        for (const [name, handler] of Object.entries(events || {}))
            $element.on(name, handler);
    }

    // The filter bar: its drop-downs are filled from the FormData that "set-formdata" hands on.
    function createFilter(config, options) {
        const $filter = $("<div class='cms-filter'/>");
        for (const field of config.fields) {
            const $input = field.type === "checkbox"
                ? $("<input type='checkbox' value='true'/>")
                : $("<select/>").attr("data-options", field.options).append("<option/>");
            $filter.append($("<label/>").text(field.label + " ").append($input.attr("name", field.name)));
        }
        for (const button of config.buttons)
            $filter.append($("<a href='#'/>").attr("id", button.id).addClass(button.className || "").text(button.label));

        $filter.on("set-formdata", (event, formData) => $filter.find("select[data-options]").each(function () {
            const $select = $(this);
            const value = $select.val();
            $select.empty().append("<option/>")
                .append((formData[$select.attr("data-options")] || []).asOptions({ text: "Label", value: "Id" }))
                .val(value);
        }));
        bindEvents($filter, options.events);
        setTimeout(() => $filter.trigger("load"));
        return $filter;
    }

    // A tab whose form is loaded from the url, for options.id or, when options.isNew, empty.
    function createTab(config, options) {
        const $tab = $("<div class='cms-tab'/>");
        $.get(config.url + (options.isNew ? "" : "/" + encodeURIComponent(options.id))).then(html => {
            const $content = $($.parseHTML(html, document, true));
            const $form = $content.filter("form").add($content.find("form")).first();
            $form.data({ dataSource: options.dataSource, formData: options.formData, formHandler: formHandler($form, options) });
            bindEvents($form, options.events);
            $tab.append($content);
        }, () => app.alertBox("Oops", "The form could not be loaded.", "error"));
        return $tab;
    }

    // Saves the form: its fields plus the id of the record it edits (none when new); resolves to {response}.
    function formHandler($form, options) {
        return {
            options: options,
            ajax: settings => $.post(settings.url, $form.serialize() + (options.isNew ? "" : "&" + $.param({ [options.uniqueField]: options.id })))
                .then(response => ({ response }), () => ({ response: { Succes: false } }))
        };
    }

    $.fn.resolveForm = function (name) {
        const config = forms[name];
        return config
            ? Promise.resolve({ create: options => (config.url ? createTab : createFilter)(config, options) })
            : Promise.reject(new Error("No form " + name));
    };

    $.fn.formHandler = function () {
        return this.data("formHandler");
    };

    // The list loads pages of rows from options.url, one <li> per row with the templates' columns; a row, or
    // the filter's New button, opens the options.resolveForm form in place of the list until it closes.
    $.fn.autoLoadMore = function (options) {
        const $list = this;
        const $owner = $list.closest("form");
        const pageSize = 25;
        let page = 0, formData = {}, sortField = "", sortDirection = "ASC";

        const $header = $("<li class='header'/>").append(options.templates.map(template =>
            $("<span/>").css("width", template.width + "%").text(template.name).on("click", () => {
                sortDirection = sortField === template.field && sortDirection === "ASC" ? "DESC" : "ASC";
                sortField = template.field;
                load(true);
            })));
        const $more = $("<li class='load-more'><a href='#'>Load more</a></li>").on("click", event => {
            event.preventDefault();
            load(false);
        });

        function load(reset) {
            const $filter = $list.data("autoLoadMoreFilter") || $();
            const pager = [{ name: "Page", value: reset ? 1 : page + 1 }, { name: "PageSize", value: pageSize },
                { name: "SortField", value: sortField }, { name: "SortDirection", value: sortDirection }]
                .concat($filter.find(":input").serializeArray());
            return $.post(options.url, $.param(pager)).then(response => {
                $more.detach();
                if (reset) {
                    page = 0;
                    $list.children().not($header).remove();
                    $list.prepend($header);
                }
                page++;
                formData = response.FormData || {};
                const rows = response.Data || [];
                for (const row of rows) {
                    const $li = $("<li/>").data("dataSource", row).on("click", () => open(row));
                    for (const template of options.templates) {
                        const value = row[template.field];
                        $li.append($("<span/>").css("width", template.width + "%")
                            .text(value == null ? "" : template.type === "Float" ? Number(value).toFixed(2) : value));
                    }
                    $list.append($li);
                    if (options.onRenderViewDone)
                        options.onRenderViewDone.call($list, $li);
                }
                if (page === 1 && rows.length === 0 && options.onInitialLoadEmpty)
                    options.onInitialLoadEmpty.call($list, $list);
                if (rows.length === pageSize)
                    $list.append($more);
                if (options.renderDone)
                    options.renderDone.call($list, rows.length, response);
            });
        }

        function open(row) {
            $owner.resolveForm(options.resolveForm).then(form => {
                const $tab = form.create({
                    id: row && row[options.uniqueField], uniqueField: options.uniqueField, isNew: !row,
                    dataSource: row, formData: formData,
                    events: {
                        close: (event, saved) => {
                            $tab.replaceWith($owner);
                            if (saved)
                                load(true);
                        }
                    }
                });
                $owner.before($tab).detach();
            });
        }

        $list.data("autoLoadMore", { load, open, options });
        load(true);
        return this;
    };

    // Search reloads the list with the filter's values; New opens an empty form when the list allows it.
    $.fn.autoLoadMoreFilter = function (settings) {
        const $list = settings.element;
        $list.data("autoLoadMoreFilter", this);
        settings.searchButton.setClick(() => $list.data("autoLoadMore").load(true));
        settings.newButton.setClick(function () {
            const autoLoadMore = $list.data("autoLoadMore");
            if (!$(this).hasClass("disabled") && autoLoadMore.options.allowNew)
                autoLoadMore.open(null);
        });
        return this;
    };

    // The CMS shows a drop-down of check boxes; here it stays a select that shows its value and placeholder.
    $.fn.checkboxDropDownList = function () {
        return this.each(function () {
            const $select = $(this);
            $select.children("option").filter((i, option) => option.value === "").first().text($select.attr("placeholder") || "");
            $select.val($select.attr("data-value") || "");
        });
    };

    $.fn.setClick = function (handler) {
        return this.off("click.cms").on("click.cms", function (event) {
            event.preventDefault();
            handler.call(this, event);
        });
    };

    window.app = window.app || {};
    app.alertBox = function (title, text, icon) {
        const $box = $("<div class='cms-alert' role='alertdialog'/>").addClass(icon);
        $box.append($("<strong/>").text(title), $("<p/>").text(text),
            $("<button type='button'>OK</button>").on("click", () => $box.remove()));
        $("body").append($box);
    };
})(jQuery);
