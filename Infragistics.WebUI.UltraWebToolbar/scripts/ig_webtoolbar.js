// UltraWebToolbar client script: the functions the toolbar's renderer (RenderUpLevelToolBar) emits.
var igtbar_props = window.igtbar_props || {};	// kept when a second toolbar includes this file again
var ToolbarSource = null;
var igtbar_drag = null;

// Stores value under key for an element id (the toolbar, a group or an item "{Toolbar}_{item ID}").
function igtbar_register(key, id, value) {
	if (!igtbar_props[key]) igtbar_props[key] = {};
	igtbar_props[key][id] = value;
}

function igtbar_get(key, id) {
	var t = igtbar_props[key];
	return t ? t[id] : null;
}

function igtbar_getElementById(id) {
	return document.getElementById(id);
}

// The id of the toolbar that holds element el.
function igtbar_toolbarId(el) {
	for (var n = el; n; n = n.parentNode) {
		if (n.id && igtbar_props.PostBackButton && n.id in igtbar_props.PostBackButton) return n.id;
	}
	return null;
}

// Shows the button in its state: selected, hover or default class and image.
function igtbar_show(el, state) {
	var cls = igtbar_get(state + "Style", el.id) || igtbar_get("DefaultStyle", el.id);
	if (cls) el.className = cls;
	var img = document.getElementById(el.id + "_img");
	var src = igtbar_get(state + "Image", el.id) || igtbar_get("DefaultImage", el.id);
	if (img && src) img.src = src;
}

// "i;" for each selected button, "i,j;" for group i's selected button j.
function igtbar_updateHidden(tb) {
	var fields = document.getElementsByName(tb + "_hidden");
	if (fields.length == 0) return;
	var value = "", index = igtbar_props.Index || {};
	for (var id in index) {
		if (id.indexOf(tb + "_") == 0 && igtbar_get("Selected", id)) value += index[id] + ";";
	}
	fields[0].value = value;
}

function igtbar_postBack(tb, key, arg) {
	if (igtbar_get(key, tb) && typeof __doPostBack == "function") __doPostBack(window[tb + "UniqueID"], arg);
}

function igtbar_navigate(frame, url) {
	if (!url) return;
	if (frame) window.open(url, frame);
	else location.href = url;
}

function igtbar_mouseOver(el, enabled) {
	if (enabled && !igtbar_get("Selected", el.id)) igtbar_show(el, "Hover");
}

function igtbar_mouseOut(el, enabled, toggle) {
	if (enabled) igtbar_show(el, igtbar_get("Selected", el.id) ? "Selected" : "Default");
}

// A toggle button flips its selection; any other button looks pressed until released.
function igtbar_ButtonDown(el, enabled, toggle) {
	if (!enabled) return;
	if (!toggle) {
		igtbar_show(el, "Selected");
		return;
	}
	var selected = !igtbar_get("Selected", el.id);
	igtbar_register("Selected", el.id, selected);
	igtbar_show(el, selected ? "Selected" : "Hover");
	var tb = igtbar_toolbarId(el);
	igtbar_updateHidden(tb);
	igtbar_postBack(tb, "PostBackButton", el.id);
}

function igtbar_ButtonUp(el, enabled) {
	if (!enabled) return;
	igtbar_show(el, "Hover");
	igtbar_postBack(igtbar_toolbarId(el), "PostBackButton", el.id);
}

// Selects the group's button el; the group's former selected button is deselected.
function igtbar_groupButtonDown(el, enabled, groupId, toggle) {
	if (!enabled) return;
	var old = igtbar_get("SelectedButton", groupId);
	if (old && old != el.id) {
		igtbar_register("Selected", old, false);
		var oldEl = document.getElementById(old);
		if (oldEl) igtbar_show(oldEl, "Default");
	}
	igtbar_register("SelectedButton", groupId, el.id);
	igtbar_register("Selected", el.id, true);
	igtbar_show(el, "Selected");
	var tb = igtbar_toolbarId(el);
	igtbar_updateHidden(tb);
	igtbar_postBack(tb, "PostBackGroup", el.id);
}

function igtbar_ItemClicked(buttonId) {
	return true;
}

function igtbar_textBoxChange(el) {
	igtbar_register("Text", el.id, el.value);
}

// Dragging a movable toolbar: pick up (by id, or the ToolbarSource set before), move with the mouse, drop.
function igtbar_pickUp(id) {
	if (id) ToolbarSource = igtbar_getElementById(id);
	if (!ToolbarSource) return;
	var e = window.event;
	igtbar_drag = { x: e.clientX - ToolbarSource.offsetLeft, y: e.clientY - ToolbarSource.offsetTop,
		left: ToolbarSource.offsetLeft - (parseInt(ToolbarSource.style.left, 10) || 0),
		top: ToolbarSource.offsetTop - (parseInt(ToolbarSource.style.top, 10) || 0) };
	if (e.preventDefault) e.preventDefault();
}

function igtbar_moveMe(e) {
	e = e || window.event;
	if (!igtbar_drag || !ToolbarSource) return;
	if (e.buttons === 0) {
		igtbar_drop();
		return;
	}
	ToolbarSource.style.left = (e.clientX - igtbar_drag.x - igtbar_drag.left) + "px";
	ToolbarSource.style.top = (e.clientY - igtbar_drag.y - igtbar_drag.top) + "px";
}

function igtbar_drop() {
	igtbar_drag = null;
	ToolbarSource = null;
}
