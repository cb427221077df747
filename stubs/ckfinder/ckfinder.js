/*
 * Stand-in for CKFinder, a commercial file manager with a server part of its own that no registry
 * serves. It is not CKFinder: it only defines the one member the page calls, so that the editor
 * starts without a file browser.
 */
var CKFinder = {
    setupCKEditor: function (editor, basePath) {
    }
};
