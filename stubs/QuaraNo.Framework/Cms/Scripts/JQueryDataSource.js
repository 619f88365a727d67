// Stand-in for the CMS host's browser script JQueryDataSource: the data that a list row or a form carries.
"use strict";

(function ($) {
    // The record that a list row shows, or that an opened form edits.
    $.fn.dataSource = function () {
        return this.data("dataSource");
    };

    // The lists for a form's drop-downs (an overview answer's FormData).
    $.fn.formData = function () {
        return this.data("formData") || {};
    };

    // One <option> per item, its value and text taken from the item's fields that map names.
    Object.defineProperty(Array.prototype, "asOptions", {
        value: function (map) {
            return this.map(item => $("<option/>").val(item[map.value]).text(item[map.text])[0]);
        }
    });
})(jQuery);
