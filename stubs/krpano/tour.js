/*
 * Stand-in for the krpano viewer script (tour.js: embedpano), a commercial panorama
 * renderer that is not in the repo. It renders nothing in 3D: it loads the tour xml the page names,
 * reads its <scene> elements and shows the current scene's image with a strip of the scenes to
 * switch between. Laid out into the site as js/vtour/tour.js by scripts/assets.sh.
 *
 *   embedpano({ xml, target, vars: { startscene, startType } })
 *     xml        tour xml url; scene image urls are resolved against its folder
 *                (%CURRENTXML%, %FIRSTXML%, %SWFPATH% are read as that folder too)
 *     target     id of the element the viewer fills
 *     startscene scene name to show first (else the first scene shown)
 *     startType  "groupN": the strip lists the scenes with panos_type="groupN" (all when none has it)
 * A scene's image: image/sphere|flat|cylinder url, else the front face of image/cube url (%s = f),
 * else preview url, else thumburl.
 */
(function (window) {
    function folderOf(url) {
        url = String(url || "").split("?")[0];
        var i = url.lastIndexOf("/");
        return i < 0 ? "" : url.substring(0, i + 1);
    }

    function resolve(base, url) {
        if (!url) return "";
        url = url.replace(/%(CURRENTXML|FIRSTXML|SWFPATH)%\/?/g, base);
        if (/^([a-z]+:|\/)/i.test(url)) return url;
        return base + url;
    }

    function imageOf(scene, base) {
        var el = scene.querySelector("image sphere, image flat, image cylinder");
        if (el && el.getAttribute("url")) return resolve(base, el.getAttribute("url"));
        el = scene.querySelector("image cube");
        if (el && el.getAttribute("url")) return resolve(base, el.getAttribute("url").replace("%s", "f"));
        el = scene.querySelector("preview");
        if (el && el.getAttribute("url")) return resolve(base, el.getAttribute("url"));
        return resolve(base, scene.getAttribute("thumburl"));
    }

    function Viewer(opts) {
        this.base = folderOf(opts.xml);
        this.scenes = [];
        this.all = [];
        this.vars = opts.vars || {};
    }

    Viewer.prototype.load = function (text) {
        var doc = new DOMParser().parseFromString(text, "text/xml");
        var all = doc.getElementsByTagName("scene"), list = [], group = this.vars.startType;
        for (var i = 0; i < all.length; i++) {
            var s = all[i];
            list.push({ name: s.getAttribute("name") || "", title: s.getAttribute("title") || "",
                type: s.getAttribute("panos_type") || "", image: imageOf(s, this.base),
                thumb: resolve(this.base, s.getAttribute("thumburl")) });
        }
        var inGroup = list.filter(function (s) { return group && s.type === group; });
        this.all = list;
        this.scenes = inGroup.length ? inGroup : list;
        this.render();
        var start = this.find(this.vars.startscene) || this.scenes[0];
        if (start) this.show(start.name);
    };

    Viewer.prototype.find = function (name) {
        for (var i = 0; i < this.all.length; i++)
            if (this.all[i].name.toLowerCase() === String(name || "").toLowerCase()) return this.all[i];
        return null;
    };

    Viewer.prototype.render = function () {
        var self = this, target = this.target;
        target.innerHTML = "";
        if (window.getComputedStyle(target).position === "static") target.style.position = "relative";
        var img = document.createElement("img");
        img.className = "krpano-standin-image";
        img.style.cssText = "position:absolute;left:0;top:0;width:100%;height:100%;object-fit:cover;";
        target.appendChild(img);
        var strip = document.createElement("div");
        strip.className = "krpano-standin-scenes";
        strip.style.cssText = "position:absolute;left:0;right:0;bottom:0;text-align:center;background:rgba(0,0,0,0.4);";
        this.scenes.forEach(function (s) {
            var a = document.createElement("a");
            a.href = "javascript:void(0)";
            a.setAttribute("data-scene", s.name);
            a.style.cssText = "display:inline-block;margin:4px;color:#fff;font-size:12px;text-decoration:none;";
            a.innerHTML = (s.thumb ? '<img src="' + s.thumb + '" style="width:60px;height:60px;display:block;margin:auto"/>' : "");
            a.appendChild(document.createTextNode(s.title || s.name));
            a.onclick = function () { self.show(s.name); };
            strip.appendChild(a);
        });
        target.appendChild(strip);
        this.image = img;
    };

    Viewer.prototype.show = function (name) {
        var s = this.find(name);
        if (!s) return;
        this.image.src = s.image;
        this.image.alt = s.title || s.name;
    };

    window.embedpano = function (opts) {
        var target = document.getElementById(opts.target);
        if (!target) return;
        var viewer = new Viewer(opts);
        viewer.target = target;
        var request = new XMLHttpRequest();
        request.open("GET", opts.xml, true);
        request.onload = function () {
            if (request.status !== 200) {
                target.innerHTML = "<div style='padding:20px'>tour xml: " + request.status + "</div>";
                return;
            }
            viewer.load(request.responseText);
        };
        request.send();
    };
})(window);
