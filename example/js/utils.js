// Site helpers called by the galrovex controls.
var Utils = {
    // Loads url and puts the answer into the element with that id (galrovex.Widget).
    getAjaxContent: function (id, url) {
        var request = new XMLHttpRequest();
        request.onload = function () {
            document.getElementById(id).innerHTML = request.responseText;
        };
        request.open("GET", url, true);
        request.send();
    }
};
