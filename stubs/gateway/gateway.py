#!/usr/bin/env python3
"""Stand-in for the ZENVONEX gateway device (not the device itself).

Opens a pseudo-terminal, links its slave as /dev/ttyUSB0 (or --port) and answers the frames the
program sends, as PROTOCOL.md beside it lays them out, from state it keeps: gateway state and
versions, system key, product table, scenes, groups and the ten contact-input links. What a remote
holds and what a search finds come from the JSON file given with --data. After prepare-for-update
and reboot (or with --bootloader) it is an XMODEM receiver until the reboot frame arrives.
Framing is its own code, written from the layouts in ZENVONEX.Domain/src/Command.
Start: python3 stubs/gateway/gateway.py --data stubs/gateway/sample.json [--port PATH] [--bootloader]
"""
import argparse, json, os, select, signal, sys, time, tty

# message codes (VXCommand.cs)
ERROR_NTF = 0x0000
REBOOT_REQ, REBOOT_CFM, FACTORY_REQ, FACTORY_CFM = 0x0001, 0x0002, 0x0003, 0x0004
VERSION_REQ, VERSION_CFM, PROTOCOL_REQ, PROTOCOL_CFM, STATE_REQ, STATE_CFM = 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D
PREPARE_REQ, PREPARE_CFM, PREPARE_NTF = 0x0040, 0x0041, 0x0042
TABLE_REQ, TABLE_CFM, TABLE_NTF = 0x0100, 0x0101, 0x0102
DISCOVER_REQ, DISCOVER_CFM, DISCOVER_NTF = 0x0103, 0x0104, 0x0105
REMOVE_REQ, REMOVE_CFM, VIRGIN_REQ, VIRGIN_CFM = 0x0106, 0x0107, 0x0108, 0x0109
COPY_REQ, COPY_CFM, COPY_NTF = 0x010A, 0x010B, 0x010C
TABLE_UPDATE_NTF = 0x0112
GENKEY_REQ, GENKEY_CFM, GENKEY_NTF, REPAIR_REQ, REPAIR_CFM, REPAIR_NTF = 0x0113, 0x0114, 0x0115, 0x0116, 0x0117, 0x0118
CONFIG_REQ, CONFIG_CFM = 0x0119, 0x011A
ALLNODES_REQ, ALLNODES_CFM, ALLNODES_NTF, ALLNODES_FIN = 0x0202, 0x0203, 0x0204, 0x0205
NAME_REQ, NAME_CFM, NODE_CHANGED_NTF = 0x0208, 0x0209, 0x020C
SETGROUP_REQ, SETGROUP_CFM, DELGROUP_REQ, DELGROUP_CFM = 0x0222, 0x0223, 0x0225, 0x0226
NEWGROUP_REQ, NEWGROUP_CFM = 0x0227, 0x0228
ALLGROUPS_REQ, ALLGROUPS_CFM, ALLGROUPS_NTF, ALLGROUPS_FIN = 0x0229, 0x022A, 0x022B, 0x022C
RUN_STATUS_NTF, SESSION_FINISHED_NTF = 0x0302, 0x0304
WINK_REQ, WINK_CFM, WINK_NTF = 0x0308, 0x0309, 0x030A
INIT_REQ, INIT_CFM, INIT_NTF, CANCEL_REQ, CANCEL_CFM = 0x0400, 0x0401, 0x0402, 0x0403, 0x0404
RECORD_REQ, RECORD_CFM, RECORD_NTF, DELSCENE_REQ, DELSCENE_CFM = 0x0405, 0x0406, 0x0407, 0x0408, 0x0409
RENSCENE_REQ, RENSCENE_CFM, SCENES_REQ, SCENES_CFM, SCENES_NTF = 0x040A, 0x040B, 0x040C, 0x040D, 0x040E
SCENEINFO_REQ, SCENEINFO_CFM, SCENEINFO_NTF, RUNSCENE_REQ, RUNSCENE_CFM = 0x040F, 0x0410, 0x0411, 0x0412, 0x0413
LINKS_REQ, LINKS_CFM, SETLINK_REQ, SETLINK_CFM, DELLINK_REQ, DELLINK_CFM = 0x0460, 0x0461, 0x0462, 0x0463, 0x0464, 0x0465

UNKNOWN_COMMAND, FRAME_STRUCTURE, BAD_INDEX = 1, 2, 8
SOH, EOT, ACK, NAK, CAN, CRC_C = 0x01, 0x04, 0x06, 0x15, 0x18, 0x43


def log(text):
    sys.stderr.write(time.strftime("%H:%M:%S ") + text + "\n")
    sys.stderr.flush()


def pack_frame(code, payload=b""):
    """[csum][len lo][len hi][0x10][0xF0][0x15][4+n][code hi][code lo][payload]; csum = XOR of the rest."""
    body = bytes([(9 + len(payload)) & 0xFF, (9 + len(payload)) >> 8, 0x10, 0xF0, 0x15,
                  4 + len(payload), code >> 8, code & 0xFF]) + bytes(payload)
    csum = 0
    for b in body:
        csum ^= b
    return bytes([csum]) + body


def name_field(text, length=64):
    raw = text.encode("utf-8")[:length]
    return raw + bytes(length - len(raw))


def read_name(p, at, length=64):
    return bytes(p[at:at + length]).decode("utf-8", "replace").rstrip("\0")


def bitmap(indexes, length=26):
    out = bytearray(length)
    for i in indexes:
        if 0 <= i < length * 8:
            out[i // 8] |= 1 << (i % 8)
    return bytes(out)


def bits(p, at=0, length=26):
    return [j * 8 + b for j in range(length) for b in range(8) if p[at + j] >> b & 1]


def u16(v):
    return bytes([(v >> 8) & 0xFF, v & 0xFF])


def crc16(data):
    """CRC-16/XMODEM: poly 0x1021, init 0."""
    crc = 0
    for b in data:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) if crc & 0x8000 else crc << 1
        crc &= 0xFFFF
    return crc


def percent_raw(pct):
    """Absolute position as VXCommand's table encodes it: raw = pct * -512 + 51200."""
    return int(pct) * -512 + 51200


class Gateway:
    def __init__(self, data):
        self.data = data
        self.fixed_state = data.get("state")
        self.version = [3, 1, 2, 0, 0x0210, 1, 14, 3]  # cmd, fw major, minor, branch, build, hw, group, type
        self.protocol = (3, 18)
        self.key = os.urandom(16)
        self.products = {}
        self.scenes = {}   # index -> {"name", "nodes": [(product, parameter, raw)]}
        self.groups = {}   # index -> dict of the 99-byte layout fields
        self.links = [self.empty_link(i) for i in range(10)]
        self.prepared = False
        for p in data.get("products", []):
            self.add_product(p, p.get("index"))
        for s in data.get("scenes", []):
            self.scenes[s["index"]] = {"name": s["name"],
                                       "nodes": [(n[0], n[1], percent_raw(n[2])) for n in s.get("nodes", [])]}
        for g in data.get("groups", []):
            self.groups[g["index"]] = {"order": 0, "placement": 0, "name": g["name"], "velocity": 0,
                                       "variation": 0, "type": 1, "products": g["products"], "revision": 1}
        for link in data.get("links", []):
            self.links[link[0]] = bytes(link)

    # --- state -------------------------------------------------------------------------------------
    def state(self):
        if self.fixed_state is not None:
            return self.fixed_state
        return 2 if self.products else 1

    @staticmethod
    def empty_link(i):
        return bytes([i, 0, 0xFF]) + bytes(14)

    def add_product(self, p, index=None):
        """Adds a product from the data file's form; returns its index or None when it is known or the table is full."""
        if any(q["address"] == p["address"] for q in self.products.values()):
            return None
        if index is None or index in self.products:
            free = [i for i in range(200) if i not in self.products]
            if not free:
                return None
            index = free[0]
        pos = percent_raw(p.get("position", 0))
        self.products[index] = {
            "address": p["address"], "type": p.get("type", 2), "subtype": p.get("subtype", 0),
            "power": p.get("power_mode", 0), "manufacturer": p.get("manufacturer", 1),
            "name": p.get("name", "Product %d" % index), "serial": p.get("serial", "%08X" % p["address"]),
            "state": p.get("state", 0), "position": pos, "target": pos, "velocity": p.get("velocity", 0),
            "variation": p.get("variation", 0), "placement": p.get("placement", 0), "order": index,
            "build": p.get("build", 1), "product_type": p.get("product_type", 0)}
        return index

    # --- payloads ----------------------------------------------------------------------------------
    def table_entry(self, i):
        p = self.products[i]
        typ = (p["type"] << 6) | (p["subtype"] & 0x3F)
        flags = (p["power"] & 0x03) | 0x04 | 0x08 | (1 << 6)
        return bytes([i]) + p["address"].to_bytes(3, "big") + u16(typ) + bytes([flags, p["manufacturer"]]) + bytes(3)

    def information(self, i):
        p = self.products[i]
        out = bytes([i]) + u16(p["order"]) + bytes([p["placement"]]) + name_field(p["name"])
        out += bytes([p["velocity"]]) + u16((p["type"] << 6) | (p["subtype"] & 0x3F))
        out += bytes([0, p["product_type"], p["variation"], p["power"], p["build"]])
        out += name_field(p["serial"], 8) + bytes([p["state"]]) + u16(p["position"]) + u16(p["target"])
        out += u16(p["position"]) + u16(0xF7FF) * 3 + u16(0) + int(time.time()).to_bytes(4, "big")
        return out + bytes(1 + 20)   # no aliases

    def node_changed(self, i):
        p = self.products[i]
        return bytes([i]) + name_field(p["name"]) + u16(p["order"]) + bytes([p["placement"], p["variation"]])

    def group_entry(self, i):
        g = self.groups[i]
        return (bytes([i]) + u16(g["order"]) + bytes([g["placement"]]) + name_field(g["name"])
                + bytes([g["velocity"], g["variation"], g["type"], len(g["products"])])
                + bitmap(g["products"], 25) + u16(g["revision"]))

    @staticmethod
    def parse_group(p, at):
        """Reads the new-group layout starting at offset at (0 for NEW_GROUP, 1 for SET_GROUP)."""
        return {"order": p[at] << 8 | p[at + 1], "placement": p[at + 2], "name": read_name(p, at + 3),
                "velocity": p[at + 67], "variation": p[at + 68], "type": p[at + 69],
                "products": bits(p, at + 71, 25)}

    def table_update(self, added=(), removed=()):
        return (TABLE_UPDATE_NTF, bitmap(added) + bitmap(removed))

    # --- requests ----------------------------------------------------------------------------------
    SIZES = {STATE_REQ: 0, PROTOCOL_REQ: 0, VERSION_REQ: 0, COPY_REQ: 1, DISCOVER_REQ: 1, TABLE_REQ: 0,
             ALLNODES_REQ: 0, NAME_REQ: 65, WINK_REQ: 27, CONFIG_REQ: 26, REMOVE_REQ: 26, SCENES_REQ: 0,
             SCENEINFO_REQ: 1, RENSCENE_REQ: 65, RUNSCENE_REQ: 6, DELSCENE_REQ: 1, INIT_REQ: 0,
             RECORD_REQ: 64, CANCEL_REQ: 0, LINKS_REQ: 0, SETLINK_REQ: 17, DELLINK_REQ: 1,
             ALLGROUPS_REQ: 2, SETGROUP_REQ: 99, NEWGROUP_REQ: 96, DELGROUP_REQ: 1, VIRGIN_REQ: 0,
             FACTORY_REQ: 0, REPAIR_REQ: 0, GENKEY_REQ: 0, REBOOT_REQ: 0, PREPARE_REQ: 0}

    def handle(self, code, p):
        """Returns the list of (code, payload) answers for one request."""
        if code not in self.SIZES:
            return [(ERROR_NTF, bytes([UNKNOWN_COMMAND]))]
        if len(p) != self.SIZES[code]:
            return [(ERROR_NTF, bytes([FRAME_STRUCTURE]))]
        if code == STATE_REQ:
            return [(STATE_CFM, bytes([self.state(), 0, 0, 0, 0, 0]))]
        if code == PROTOCOL_REQ:
            return [(PROTOCOL_CFM, u16(self.protocol[0]) + u16(self.protocol[1]))]
        if code == VERSION_REQ:
            v = self.version
            return [(VERSION_CFM, bytes(v[0:4]) + u16(v[4]) + bytes(v[5:8]))]
        if code in (SCENEINFO_REQ, RENSCENE_REQ, DELSCENE_REQ, DELLINK_REQ, DELGROUP_REQ, NAME_REQ) and p[0] >= 200:
            return [(ERROR_NTF, bytes([BAD_INDEX]))]
        return getattr(self, "on_%04x" % code)(p)

    # products
    def on_010a(self, p):     # controller copy: 0 receive from the remote, 1 transmit to a remote
        if p[0] == 1:
            ok = self.data.get("receiver_available", True)
            return [(COPY_CFM, b"\0"), (COPY_NTF, bytes([0, 0 if ok else 1]))]
        if not self.data.get("remote_available", True):
            return [(COPY_CFM, b"\0"), (COPY_NTF, bytes([0, 1]))]
        added = [i for i in (self.add_product(q, q.get("index")) for q in self.data.get("remote", [])) if i is not None]
        answers = [(COPY_CFM, b"\0"), (COPY_NTF, bytes([0, 0]))]
        return answers + ([self.table_update(added)] if added else [])

    def on_0103(self, p):     # discover nodes of a type (0 = all types)
        found = [q for q in self.data.get("search", []) if p[0] == 0 or q.get("type", 2) == p[0]]
        known = [i for i, q in self.products.items() if any(f["address"] == q["address"] for f in found)]
        added = [i for i in (self.add_product(q) for q in found) if i is not None]
        ntf = bitmap(added) + bytes(52) + bitmap(known) + bytes(26) + b"\0"     # 131 bytes
        return [(DISCOVER_CFM, b"\0"), (DISCOVER_NTF, ntf)] + ([self.table_update(added)] if added else [])

    def on_0100(self, p):     # system table, at most 20 entries a frame
        order = sorted(self.products)
        answers = [(TABLE_CFM, b"\0")]
        if not order:
            return answers + [(TABLE_NTF, b"\0\0")]
        for at in range(0, len(order), 20):
            part = order[at:at + 20]
            entries = b"".join(self.table_entry(i) for i in part)
            answers.append((TABLE_NTF, bytes([len(part)]) + entries + bytes([len(order) - at - len(part)])))
        return answers

    def on_0202(self, p):     # all nodes information, one NTF per product
        answers = [(ALLNODES_CFM, bytes([0, len(self.products)]))]
        answers += [(ALLNODES_NTF, self.information(i)) for i in sorted(self.products)]
        return answers + [(ALLNODES_FIN, b"")]

    def on_0208(self, p):     # rename a product
        i = p[0]
        if i not in self.products:
            return [(NAME_CFM, bytes([2, i]))]
        self.products[i]["name"] = read_name(p, 1)
        return [(NAME_CFM, bytes([0, i])), (NODE_CHANGED_NTF, self.node_changed(i))]

    def on_0308(self, p):     # wink: session @0, product index @7
        ok = p[7] in self.products
        answers = [(WINK_CFM, bytes(p[0:2]) + bytes([1 if ok else 0]))]
        return answers + ([(WINK_NTF, bytes(p[0:2]))] if ok else [])

    def on_0119(self, p):     # one-way (configuration mode); an empty bitmap cancels it
        wanted = bits(p)
        if any(i not in self.products for i in wanted):
            return [(CONFIG_CFM, bytes(78) + b"\1")]
        lost = [i for i in wanted if i in self.data.get("one_way_no_contact", [])]
        reached = [i for i in wanted if i not in lost]
        return [(CONFIG_CFM, bitmap(reached) + bitmap(lost) + bytes(26) + b"\0")]

    def on_0106(self, p):     # remove nodes
        gone = [i for i in bits(p) if i in self.products]
        if not gone:
            return [(REMOVE_CFM, b"\1")]
        for i in gone:
            del self.products[i]
            for g in self.groups.values():
                g["products"] = [j for j in g["products"] if j != i]
            for s in self.scenes.values():
                s["nodes"] = [n for n in s["nodes"] if n[0] != i]
        return [(REMOVE_CFM, b"\0"), self.table_update((), gone)]

    # scenes
    def on_040c(self, p):     # scene list, at most 3 a frame
        order = sorted(self.scenes)
        answers = [(SCENES_CFM, bytes([len(order)]))]
        for at in range(0, len(order), 3):
            part = order[at:at + 3]
            entries = b"".join(bytes([i]) + name_field(self.scenes[i]["name"]) for i in part)
            answers.append((SCENES_NTF, bytes([len(part)]) + entries + bytes([len(order) - at - len(part)])))
        return answers

    def on_040f(self, p):     # scene information, at most 40 nodes a frame
        i = p[0]
        if i not in self.scenes:
            return [(SCENEINFO_CFM, bytes([2, i]))]
        s = self.scenes[i]
        answers = [(SCENEINFO_CFM, bytes([0, i]))]
        nodes = s["nodes"]
        for at in range(0, max(len(nodes), 1), 40):
            part = nodes[at:at + 40]
            body = b"".join(bytes([n[0], n[1]]) + u16(n[2]) for n in part)
            answers.append((SCENEINFO_NTF, bytes([i]) + name_field(s["name"]) + bytes([len(part)]) + body
                            + bytes([max(len(nodes) - at - len(part), 0)])))
        return answers

    def on_040a(self, p):     # rename a scene
        i = p[0]
        if i not in self.scenes:
            return [(RENSCENE_CFM, bytes([2, i]))]
        self.scenes[i]["name"] = read_name(p, 1)
        return [(RENSCENE_CFM, bytes([0, i]))]

    def on_0412(self, p):     # run a scene: session @0, scene index @4, velocity @5
        session, i = bytes(p[0:2]), p[4]
        if i not in self.scenes:
            return [(RUNSCENE_CFM, b"\2" + session)]
        answers = [(RUNSCENE_CFM, b"\0" + session)]
        for product, parameter, raw in self.scenes[i]["nodes"]:
            if product in self.products:
                self.products[product]["position"] = self.products[product]["target"] = raw
                status, reason = 0, 0
            else:
                status, reason = 2, 2   # no contact
            answers.append((RUN_STATUS_NTF, session + bytes([1, product, parameter]) + u16(raw)
                            + bytes([status, reason]) + bytes(4)))
        return answers + [(SESSION_FINISHED_NTF, session)]

    def on_0408(self, p):     # delete a scene
        return [(DELSCENE_CFM, b"\0" if self.scenes.pop(p[0], None) else b"\2")]

    def on_0400(self, p):     # initialise scene recording
        if self.data.get("scene_prepare_fails"):
            return [(INIT_CFM, b"\1")]
        return [(INIT_CFM, b"\0"), (INIT_NTF, b"\0")]

    def on_0403(self, p):     # cancel scene recording
        return [(CANCEL_CFM, b"\0")]

    def on_0405(self, p):     # record the current positions of all products under the name
        free = [i for i in range(32) if i not in self.scenes]
        if not free or self.data.get("scene_record_fails"):
            return [(RECORD_CFM, b"\1")]
        nodes = [(i, 0, q["position"]) for i, q in sorted(self.products.items())]
        self.scenes[free[0]] = {"name": read_name(p, 0), "nodes": nodes}
        return [(RECORD_CFM, b"\0"), (RECORD_NTF, bytes([0, free[0]]))]

    # contact-input links
    def on_0460(self, p):
        return [(LINKS_CFM, b"\0" + b"".join(self.links))]

    def on_0462(self, p):
        if p[0] >= 10 or self.data.get("link_write_fails"):
            return [(SETLINK_CFM, bytes([2, p[0]]))]
        self.links[p[0]] = bytes(p)
        return [(SETLINK_CFM, bytes([0, p[0]]))]

    def on_0464(self, p):
        if p[0] >= 10:
            return [(DELLINK_CFM, bytes([2, p[0]]))]
        self.links[p[0]] = self.empty_link(p[0])
        return [(DELLINK_CFM, bytes([0, p[0]]))]

    # groups
    def on_0229(self, p):
        answers = [(ALLGROUPS_CFM, bytes([0, len(self.groups)]))]
        answers += [(ALLGROUPS_NTF, self.group_entry(i)) for i in sorted(self.groups)]
        return answers + [(ALLGROUPS_FIN, b"")]

    def on_0227(self, p):
        free = [i for i in range(100) if i not in self.groups]
        if not free or self.data.get("groups_full"):
            return [(NEWGROUP_CFM, bytes([1, 255]))]
        self.groups[free[0]] = dict(self.parse_group(p, 0), revision=1)
        return [(NEWGROUP_CFM, bytes([0, free[0]]))]

    def on_0222(self, p):
        i = p[0]
        if i not in self.groups:
            return [(SETGROUP_CFM, bytes([2, i]))]
        self.groups[i] = dict(self.parse_group(p, 1), revision=self.groups[i]["revision"] + 1)
        return [(SETGROUP_CFM, bytes([0, i]))]

    def on_0225(self, p):
        i = p[0]
        return [(DELGROUP_CFM, bytes([0 if self.groups.pop(i, None) else 2, i]))]

    # system
    def clear(self):
        self.products, self.scenes, self.groups = {}, {}, {}
        self.links = [self.empty_link(i) for i in range(10)]

    def on_0108(self, p):     # virgin state: deletes all system data
        self.clear()
        return [(VIRGIN_CFM, b"")]

    def on_0003(self, p):     # factory default: empties everything, new key
        self.clear()
        self.key = os.urandom(16)
        return [(FACTORY_CFM, b"")]

    def on_0113(self, p):     # generate a new system key
        self.key = os.urandom(16)
        return [(GENKEY_CFM, b"\0"), (GENKEY_NTF, b"\0")]

    def on_0116(self, p):     # repair the key: the products keep the current one
        return [(REPAIR_CFM, b"\0"), (REPAIR_NTF, b"\0")]

    def on_0040(self, p):     # prepare for update: the next reboot enters the boot loader
        if self.data.get("prepare_fails"):
            return [(PREPARE_CFM, b"\0"), (PREPARE_NTF, b"\1")]
        self.prepared = True
        return [(PREPARE_CFM, b"\0"), (PREPARE_NTF, b"\0")]

    def on_0001(self, p):
        return [(REBOOT_CFM, b""), ("reboot",)]


class Device:
    """The serial side: cuts the byte stream into frames, answers, and runs the boot loader."""

    def __init__(self, gateway, master, bootloader):
        self.gw, self.fd = gateway, master
        self.connected = False
        self.buf = bytearray()
        self.last_rx = time.time()
        self.ignore_until = 0.0
        self.bootloader = bootloader
        self.xm_reset()
        self.uploaded = self.xm_done = False

    def write(self, data):
        if not self.connected:
            return        # like a real line: what is sent while the port is closed is lost
        try:
            while data:     # the master does not block: wait until the pty takes the rest
                select.select([], [self.fd], [], 1)
                try:
                    data = data[os.write(self.fd, data):]
                except BlockingIOError:
                    pass
        except OSError as e:
            log("write failed: %s" % e)

    def send(self, code, payload):
        log("TX 0x%04X %s%s" % (code, bytes(payload).hex(), "" if self.connected else " (port closed, lost)"))
        self.write(pack_frame(code, payload))

    def poll(self):
        now = time.time()
        try:
            ready = select.select([self.fd], [], [], 0.05)[0]
            chunk = os.read(self.fd, 4096) if ready else b""
            self.connected = True
        except BlockingIOError:   # readable for a close that the program's reopen took back: nothing to read
            chunk, self.connected = b"", True
        except OSError:   # EIO: nobody holds the slave right now (the program closed the port)
            chunk = b""
            self.connected = False
            time.sleep(0.1)
        if chunk:
            if now < self.ignore_until:
                log("rebooting, ignored %d bytes" % len(chunk))
                return
            if now - self.last_rx > 0.5 and self.buf:
                log("dropped %d stale bytes" % len(self.buf))
                self.buf.clear()
            self.last_rx = now
            self.buf += chunk
        if now < self.ignore_until:
            return
        if self.bootloader:
            self.xmodem(now)
        else:
            self.frames(now)

    def take_frame(self):
        """Returns (code, payload) for a whole valid frame at the head of buf, 'bad' for a broken one, None when incomplete."""
        while len(self.buf) >= 3:
            length = self.buf[1] | self.buf[2] << 8
            if length < 9 or length > 259:
                self.buf.pop(0)     # not a frame start: resynchronise
                continue
            if len(self.buf) < length:
                return None
            frame = bytes(self.buf[:length])
            csum = 0
            for b in frame:
                csum ^= b
            if csum != 0 or frame[3] != 0x10 or frame[6] != length - 5:
                log("RX bad frame %s" % frame.hex())
                del self.buf[:length]
                return "bad"
            del self.buf[:length]
            return (frame[7] << 8 | frame[8], frame[9:])
        return None

    def frames(self, now):
        while True:
            got = self.take_frame()
            if got is None:
                if self.buf and now - self.last_rx > 0.5:
                    log("dropped %d bytes of an incomplete frame" % len(self.buf))
                    self.buf.clear()
                return
            if got == "bad":
                self.send(ERROR_NTF, bytes([FRAME_STRUCTURE]))
                continue
            code, payload = got
            log("RX 0x%04X %s" % (code, payload.hex()))
            for answer in self.gw.handle(code, payload):
                if answer[0] == "reboot":
                    self.reboot()
                else:
                    self.send(*answer)

    def reboot(self):
        log("reboot: ignoring input for 1 s")
        self.ignore_until = time.time() + 1.0
        self.buf.clear()
        if self.gw.prepared:
            self.gw.prepared = False
            self.bootloader = True
            self.xm_reset()
            log("coming back in boot loader mode")

    # --- boot loader ----------------------------------------------------------------------------
    def xm_reset(self):
        self.xm_block, self.xm_mode, self.xm_bytes, self.xm_tries, self.xm_active = 1, None, 0, 0, False
        self.xm_last_c = 0.0

    def xmodem(self, now):
        self.xm_input(now)
        if self.bootloader and not self.xm_active and not self.xm_done and not self.buf and now - self.xm_last_c >= 1.0:
            self.xm_last_c = now
            self.write(bytes([CRC_C]))     # idle: ready to receive (silent once an image is in)

    def xm_input(self, now):
        if self.xm_active and now - self.last_rx > 10:
            log("XMODEM: transfer timed out")
            self.xm_reset()
        while self.buf:
            head = self.buf[0]
            if head == SOH:
                if not self.xm_take_block(now):
                    return
            elif head == EOT:
                del self.buf[:1]
                self.write(bytes([ACK]))
                if self.xm_active:
                    log("XMODEM: EOT, %d bytes received" % self.xm_bytes)
                    self.uploaded = True
                self.xm_reset()
                self.xm_done = self.uploaded
            elif len(self.buf) >= 3 and 9 <= (self.buf[1] | self.buf[2] << 8) <= 259 and \
                    (len(self.buf) < 4 or self.buf[3] == 0x10):
                got = self.take_frame()
                if got is None:
                    return
                if got != "bad" and got[0] == REBOOT_REQ:
                    log("boot loader: reboot frame, back to gateway mode")
                    self.bootloader = self.xm_done = False
                    if self.uploaded:
                        self.gw.version[4] += 1
                        self.uploaded = False
                    self.ignore_until = time.time() + 1.0
                    return
                log("boot loader: ignored frame %s" % (got if got == "bad" else "0x%04X" % got[0]))
            elif len(self.buf) < 3 and now - self.last_rx < 0.5:
                return
            else:
                del self.buf[:1]

    def xm_take_block(self, now):
        """Checks one block at the head of buf and answers it; False while it is incomplete."""
        b = self.buf
        if self.xm_mode is None:
            if len(b) >= 133 and crc16(b[3:131]) == (b[131] << 8 | b[132]):
                self.xm_mode = "crc"
            elif len(b) >= 133 or (len(b) == 132 and now - self.last_rx > 0.2):
                self.xm_mode = "sum"
        size = {"crc": 133, "sum": 132}.get(self.xm_mode, 133)
        if len(b) < size:
            if now - self.last_rx > 1.0:
                log("XMODEM: incomplete block, NAK")
                b.clear()
                self.xm_nak()
            return False
        blk = bytes(b[:size])
        del b[:size]
        self.xm_active = True
        data = blk[3:131]
        good = blk[1] ^ blk[2] == 0xFF and (crc16(data) == (blk[131] << 8 | blk[132]) if size == 133
                                           else sum(data) & 0xFF == blk[131])
        if not good:
            log("XMODEM: block %d bad, NAK" % blk[1])
            if self.xm_bytes == 0:
                self.xm_mode = None     # the mode is fixed by the first good block
            self.xm_nak()
        elif blk[1] == (self.xm_block - 1) & 0xFF:
            self.write(bytes([ACK]))       # repeated block: its ACK was lost
        elif blk[1] != self.xm_block & 0xFF:
            log("XMODEM: block %d out of sequence, CAN" % blk[1])
            self.write(bytes([CAN]))
            self.xm_reset()
        elif self.gw.data.get("reject_firmware"):
            log("XMODEM: image rejected (reject_firmware), CAN")
            self.write(bytes([CAN]))
            self.xm_reset()
        else:
            self.xm_block += 1
            self.xm_bytes += 128
            self.xm_tries = 0
            log("XMODEM: block %d ok (%s), %d bytes" % (blk[1], self.xm_mode, self.xm_bytes))
            self.write(bytes([ACK]))
        return True

    def xm_nak(self):
        self.xm_tries += 1
        if self.xm_tries >= 10:
            log("XMODEM: too many errors, CAN")
            self.write(bytes([CAN]))
            self.xm_reset()
        else:
            self.write(bytes([NAK]))


def main():
    ap = argparse.ArgumentParser(description="Stand-in for the ZENVONEX gateway device on a pseudo-terminal")
    ap.add_argument("--port", default="/dev/ttyUSB0", help="path of the link to the pty slave")
    ap.add_argument("--data", help="JSON data file (remote products, search results, flags)")
    ap.add_argument("--bootloader", action="store_true", help="start in boot loader mode")
    args = ap.parse_args()
    data = {}
    if args.data:
        with open(args.data) as f:
            data = json.load(f)

    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)     # a read never waits for the program (see Device.poll)
    slave_name = os.ttyname(slave)
    os.close(slave)     # the program opens it; reads of EIO while nobody holds it are polled through
    if os.path.islink(args.port):
        os.remove(args.port)
    os.symlink(slave_name, args.port)

    def stop(signum, frame):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    device = Device(Gateway(data), master, args.bootloader or data.get("bootloader", False))
    log("gateway stand-in on %s -> %s (%s mode)" % (args.port, slave_name,
                                                     "boot loader" if device.bootloader else "gateway"))
    try:
        while True:
            device.poll()
    finally:
        if os.path.islink(args.port) and os.readlink(args.port) == slave_name:
            os.remove(args.port)
        os.close(master)
        log("stopped")


if __name__ == "__main__":
    main()
