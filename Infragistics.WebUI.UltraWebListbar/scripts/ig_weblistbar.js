// UltraWebListbar client script: the functions the listbar's renderer (RenderDHTMLBar) emits.
var iglbar_props = window.iglbar_props || {};	// kept when a second listbar includes this file again

// Stores value under key for an element id (or for the listbar id: SelectedGroup, SelectedItem).
function iglbar_register(key, id, value) {
	if (!iglbar_props[key]) iglbar_props[key] = {};
	iglbar_props[key][id] = value;
}

function iglbar_get(key, id) {
	var t = iglbar_props[key];
	return t ? t[id] : null;
}

// "{ID}_{group}_Item_{item}[_img]" -> [ID, group, item]
function iglbar_itemParts(itemId) {
	var m = /^(.*)_(\d+)_Item_(\d+)(_img)?$/.exec(itemId);
	return m ? [m[1], parseInt(m[2], 10), parseInt(m[3], 10)] : null;
}

function iglbar_setHidden(id, group, item) {
	var fields = document.getElementsByName(id + "_hidden");
	if (fields.length > 0) fields[0].value = group + "," + item;
}

function iglbar_postBack(id) {
	if (typeof __doPostBack == "function") __doPostBack(window[id + "UniqueID"], "");
}

// Shows group index: its button and the ones above it at the top, the rest at the bottom, its items between.
function iglbar_adjust(id, index, count, postBack) {
	var old = iglbar_get("SelectedGroup", id);
	for (var i = 0; i < count; i++) {
		document.getElementById(id + "_top_Group_" + i).style.display = i <= index ? "" : "none";
		document.getElementById(id + "_bottom_Group_" + i).style.display = i > index ? "" : "none";
		var items = document.getElementById(id + "_Items_" + i);
		if (items) items.style.display = i == index ? "" : "none";
	}
	document.getElementById(id + "_BotGroup").style.display = index + 1 == count ? "none" : "";
	var pane = document.getElementById(id + "_Items");
	if (pane) pane.className = id + index + "grp";
	iglbar_register("SelectedGroup", id, id + "_Group_" + index + "_top");
	var pos = ["_top", "_bottom"];
	for (var p = 0; p < 2; p++) {
		if (old) {
			var oldCell = document.getElementById(old.replace(/_top$/, pos[p]));
			if (oldCell) oldCell.className = iglbar_get("DefaultStyle", oldCell.id);
		}
		var cell = document.getElementById(id + "_Group_" + index + pos[p]);
		if (cell) cell.className = iglbar_get("SelectedStyle", cell.id);
	}
	var selected = iglbar_itemParts(iglbar_get("SelectedItem", id) || "");
	iglbar_setHidden(id, index, selected && selected[1] == index ? selected[2] : -1);
	if (postBack) iglbar_postBack(id);
}

function iglbar_isSelectedGroup(cell) {
	var m = /^(.*)_Group_(\d+)_(top|bottom)$/.exec(cell.id);
	return m && iglbar_get("SelectedGroup", m[1]) == m[1] + "_Group_" + m[2] + "_top";
}

function iglbar_hoverStyle(cell, groupId) {
	if (!iglbar_isSelectedGroup(cell)) cell.className = iglbar_get("HoverStyle", cell.id);
}

function iglbar_defStyle(cell) {
	cell.className = iglbar_get(iglbar_isSelectedGroup(cell) ? "SelectedStyle" : "DefaultStyle", cell.id);
}

// The element that takes the item's styles: the whole row, or only its image.
function iglbar_styled(item, fullRow) {
	return fullRow ? item : document.getElementById(item.id + "_img");
}

function iglbar_isSelectedItem(item) {
	var parts = iglbar_itemParts(item.id);
	var sel = parts ? iglbar_get("SelectedItem", parts[0]) : null;
	return sel == item.id || sel == item.id + "_img";
}

function iglbar_hoverImage(item, fullRow) {
	var el = iglbar_styled(item, fullRow);
	if (el && !iglbar_isSelectedItem(item)) el.className = iglbar_get("HoverStyle", el.id);
}

function iglbar_defImage(item, fullRow) {
	var el = iglbar_styled(item, fullRow);
	if (el) el.className = iglbar_get(iglbar_isSelectedItem(item) ? "SelectedStyle" : "DefaultStyle", el.id);
}

function iglbar_setImage(itemId, key) {
	var img = document.getElementById(itemId + "_img");
	var src = img ? iglbar_get(key, img.id) : null;
	if (src) img.src = src;
}

// Selects the item: the former one gets its default style and image back.
function iglbar_selImage(item, fullRow, postBack) {
	var parts = iglbar_itemParts(item.id);
	var old = iglbar_get("SelectedItem", parts[0]);
	if (old) {
		var oldEl = document.getElementById(old);
		if (oldEl) oldEl.className = iglbar_get("DefaultStyle", oldEl.id);
		iglbar_setImage(old.replace(/_img$/, ""), "Image");
	}
	var el = iglbar_styled(item, fullRow);
	iglbar_register("SelectedItem", parts[0], el.id);
	el.className = iglbar_get("SelectedStyle", el.id);
	iglbar_setImage(item.id, "SelectedImage");
	iglbar_setHidden(parts[0], parts[1], parts[2]);
}

// Opens url in the target frame, the listbar's inner frame, or this window; or posts back.
function iglbar_navigate(item, url, target, fullRow, postBack) {
	var parts = iglbar_itemParts(item.id);
	if (postBack) {
		iglbar_postBack(parts[0]);
		return;
	}
	if (!url) return;
	var frame = document.getElementById(target);
	if (frame && frame.tagName == "IFRAME") frame.src = url;
	else if (target == parts[0] + "_InnerFrame") location.href = url;
	else window.open(url, target);
}

function iglbar_itemClicked(id, itemId, postBack) {
	var item = document.getElementById(itemId);
	iglbar_selImage(item, !iglbar_get("SelectedStyle", itemId + "_img"), postBack);
	if (postBack) iglbar_postBack(id);
}

function iglbar_linkTo(url) {
	location.href = url;
}
