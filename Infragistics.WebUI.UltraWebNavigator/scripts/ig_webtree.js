// UltraWebTree client script: the functions the tree renderers (RenderDHTMLTree, RenderDHTMLClassicTree) emit.
// A node is the span "{Name}_i_j" (igtxt="1"), its plus/minus "{Name}_i_j_x", its children's block "{Name}_i_j_c",
// all inside the div "T_{Name}".
var igtree_selected = window.igtree_selected || {};	// kept when a second tree includes this file again
var igtree_editing = null;

function igtree_getElementById(id) {
	return document.getElementById(id);
}

// The tree's div takes the keyboard once a node is clicked.
function igtree_initTree(name) {
	var tree = igtree_getElementById("T_" + name);
	if (tree && tree.tabIndex < 0) tree.tabIndex = 0;
	return { name: name, element: tree };
}

// The name of the tree that holds element el.
function igtree_treeName(el) {
	for (var n = el; n; n = n.parentNode) {
		if (n.id && n.id.indexOf("T_") == 0) return n.id.substring(2);
	}
	return null;
}

function igtree_isClassic(name) {
	var tree = igtree_getElementById("T_" + name);
	return tree && tree.getAttribute("ClassicTree") == "1";
}

// Shows or hides the node's children and swaps its plus/minus (and, in a classic tree, folder) image.
function igtree_toggle(id) {
	var children = igtree_getElementById(id + "_c");
	if (!children) return;
	var expand = children.style.display == "none";
	children.style.display = expand ? "" : "none";
	var name = igtree_treeName(children);
	var x = igtree_getElementById(id + "_x");
	var img = x && (x.tagName == "IMG" ? x : x.getElementsByTagName("img")[0]);
	if (!img) {
		if (x) x.innerHTML = expand ? "-" : "+";
	} else if (igtree_isClassic(name)) {
		img.src = expand ? img.src.replace(/plus(\.gif)$/, "minus$1") : img.src.replace(/minus(\.gif)$/, "plus$1");
		var imgs = x.parentNode.getElementsByTagName("img");
		for (var i = 0; i < imgs.length; i++) {
			imgs[i].src = expand ? imgs[i].src.replace(/folder\.gif$/, "folderopen.gif") : imgs[i].src.replace(/folderopen\.gif$/, "folder.gif");
		}
	} else {
		var src = window[name + (expand ? "CollapseImage" : "ExpandImage")];
		if (src) img.src = src;
	}
}

// Makes node the selected node of its tree, in hiliteClass or the tree's HiliteClass.
function igtree_select(node, hiliteClass) {
	var name = igtree_treeName(node);
	var old = igtree_selected[name];
	if (old && old.node != node) old.node.className = old.className;
	if (!old || old.node != node) igtree_selected[name] = { node: node, className: node.igClass != null ? node.igClass : node.className };
	node.igClass = null;
	var cls = hiliteClass || window[name + "HiliteClass"];
	if (cls) node.className = cls;
}

function igtree_nodeclick(node, hiliteClass) {
	igtree_select(node, hiliteClass);
}

// Selects the node and opens its closed parents, so that it is in view.
function igtree_setCurrentNode(id) {
	var node = igtree_getElementById(id);
	if (!node) return;
	var tree = igtree_getElementById("T_" + igtree_treeName(node));
	for (var p = node.parentNode; p && p != tree; p = p.parentNode) {
		if (/_c$/.test(p.id) && p.style.display == "none") igtree_toggle(p.id.substring(0, p.id.length - 2));
	}
	igtree_select(node);
}

function igtree_postNodeClick(name, arg, evt) {
	if (typeof __doPostBack == "function") __doPostBack(window[name + "UniqueId"], arg);
}

function igtree_linkTo(url, frame) {
	if (frame) window.open(url, frame);
	else location.href = url;
}

function igtree_mouseover(node, hoverClass) {
	var name = igtree_treeName(node);
	var sel = igtree_selected[name];
	if (sel && sel.node == node) return;
	node.igClass = node.className;
	var cls = hoverClass || window[name + "HoverClass"];
	if (cls) node.className = cls;
}

function igtree_mouseout(node) {
	if (node.igClass != null) node.className = node.igClass;
	node.igClass = null;
}

function igtree_selectStart() {
	return false;
}

function igtree_onScroll(name) {
	var tree = igtree_getElementById("T_" + name);
	if (tree) window[name + "ScrollTop"] = tree.scrollTop;
}

// The visible nodes of the tree, in order.
function igtree_visibleNodes(name) {
	var all = igtree_getElementById("T_" + name).getElementsByTagName("span"), nodes = [];
	for (var i = 0; i < all.length; i++) {
		if (all[i].getAttribute("igtxt") == "1" && all[i].offsetParent != null) nodes.push(all[i]);
	}
	return nodes;
}

// Up and down move the selection, right expands and left collapses the selected node, Enter clicks it.
function igt_onKeyDown(evt, name) {
	if (igtree_editing) return;
	var sel = igtree_selected[name], key = evt.keyCode;
	var nodes = igtree_visibleNodes(name), i = -1;
	for (var j = 0; sel && j < nodes.length; j++) if (nodes[j] == sel.node) i = j;
	if (key == 38 || key == 40) {
		var next = nodes[key == 38 ? Math.max(i - 1, 0) : Math.min(i + 1, nodes.length - 1)];
		if (next) igtree_select(next);
	} else if (sel && (key == 37 || key == 39)) {
		var children = igtree_getElementById(sel.node.id + "_c");
		if (children && (children.style.display == "none") == (key == 39)) igtree_toggle(sel.node.id);
	} else if (sel && key == 13) {
		sel.node.click();
	} else return;
	if (evt.preventDefault) evt.preventDefault();
}

// Editing (Editable trees): a double click puts the edit box over the node's text.
function igtree_dblclick(node) {
	var name = igtree_treeName(node);
	var tree = igtree_getElementById("T_" + name);
	if (!tree || tree.getAttribute("Editable") != "1") return;
	var tb = igtree_getElementById(name + "_tb");
	igtree_editing = { node: node, box: tb };
	tb.value = node.innerText;
	tb.style.left = (node.offsetLeft - tree.scrollLeft) + "px";
	tb.style.top = (node.offsetTop - tree.scrollTop) + "px";
	tb.style.width = Math.max(node.offsetWidth + 20, 80) + "px";
	tb.style.display = "";
	tb.focus();
	tb.select();
}

function igtree_endedit(accept) {
	var ed = igtree_editing;
	if (!ed) return;
	igtree_editing = null;
	if (accept) ed.node.innerText = ed.box.value;
	ed.box.style.display = "none";
}

// Enter accepts the text (and does not submit the form), Escape drops it.
function igtree_editKeyDown(evt, tb) {
	if (evt.keyCode != 13 && evt.keyCode != 27) return;
	igtree_endedit(evt.keyCode == 13);
	if (evt.preventDefault) evt.preventDefault();
}

var igtree_editClick = false;

function igt_editClickHandler() {
	igtree_editClick = true;
}

function igt_clickEndEdit() {
	if (!igtree_editClick) igtree_endedit(true);
	igtree_editClick = false;
}
