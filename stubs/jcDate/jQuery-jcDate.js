/*
 * Stand-in for the jQuery-jcDate date-picker plugin (js/jQuery-jcDate.js), which is not in the repo
 * and not served by the npm registry. ConsForm/SGBDList.aspx calls
 * $(".pgc-datepicker-range-input").jcDate({...}) at page start on elements it does not have (its
 * date fields use layui laydate); the stand-in only answers that call, so the page's start-up
 * script goes on to load the list. Laid out into the site as js/jQuery-jcDate.js by scripts/assets.sh.
 */
(function ($) {
    $.fn.jcDate = function () {
        return this;
    };
})(jQuery);
