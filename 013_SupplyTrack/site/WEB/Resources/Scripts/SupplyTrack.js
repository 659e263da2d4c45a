// Functions several pages call, loaded by the master pages after jQuery and jQuery UI.

// Opens the search popup a search control passes, with its window name and size.
function searchSupplyTrackObject(url, windowName, width, height) {
    window.open(url, windowName, 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=' + width + ',height=' + height);
}
