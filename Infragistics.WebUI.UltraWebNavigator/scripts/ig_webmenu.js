// UltraWebMenu client script: the functions the menu renderer (RenderDHTMLMenu) emits.
// An item is "{Name}_i_j"; its submenu is the table "{Name}_i_jM".
var igmenu_open = window.igmenu_open || [];	// kept when a second menu includes this file again
var igmenu_timer = null;

// "{Name}_i_j" -> "{Name}"
function igmenu_name(el) {
	return el.id.replace(/(_\d+)+$/, "");
}

function igmenu_keepOpen() {
	if (igmenu_timer) clearTimeout(igmenu_timer);
	igmenu_timer = null;
}

// Closes the open submenus that follow the menu table of item el (all of them when el is null).
function igmenu_closeAfter(el) {
	var table = null;
	for (var n = el; n && !table; n = n.parentNode) if (n.tagName == "TABLE") table = n;
	var keep = 0;
	for (var i = 0; i < igmenu_open.length; i++) if (igmenu_open[i] == table) keep = i + 1;
	while (igmenu_open.length > keep) igmenu_open.pop().style.display = "none";
}

function igmenu_hover(el, hoverClass) {
	igmenu_keepOpen();
	if (el.igClass == null) el.igClass = el.className;
	var cls = hoverClass || window[igmenu_name(el) + "HoverClass"];
	if (cls) el.className = cls;
}

function igmenu_rollin(el, hoverClass) {
	igmenu_hover(el, hoverClass);
	igmenu_closeAfter(el);
}

// Shows the submenu subId of item el: below it (1, a horizontal menu's top level) or beside it (2, 3).
function igmenu_rollinsub(el, subId, type, hoverClass) {
	igmenu_hover(el, hoverClass);
	var sub = document.getElementById(subId);
	if (!sub) return;
	if (igmenu_open.length && igmenu_open[igmenu_open.length - 1] == sub) return;
	igmenu_closeAfter(el);
	var r = el.getBoundingClientRect();
	var x = window.pageXOffset || document.documentElement.scrollLeft;
	var y = window.pageYOffset || document.documentElement.scrollTop;
	sub.style.left = (type == 1 ? r.left : r.right) + x + "px";
	sub.style.top = (type == 1 ? r.bottom : r.top) + y + "px";
	sub.style.display = "";
	igmenu_open.push(sub);
}

// Restores the item's class; the submenus close unless the pointer comes back to the menu.
function igmenu_rollout(el) {
	if (el.igClass != null) el.className = el.igClass;
	el.igClass = null;
	igmenu_keepOpen();
	igmenu_timer = setTimeout(function () { igmenu_closeAfter(null); }, 500);
}

function igmenu_linkTo(url, frame) {
	if (frame) window.open(url, frame);
	else location.href = url;
}

function igmenu_itemClick(name, itemId) {
	if (typeof __doPostBack == "function") __doPostBack(window[name + "UniqueId"], itemId);
}
